/*
 * Reads and writes the agent's branding, support contact, tray menu and flag settings as values
 * under two registry keys named after the publisher. It also turns some of those values into file
 * paths, scaled images and status text. Every getter and setter except IsCachedFlagEnabled goes
 * through GetMMRegistryValue and SetRegistryValue on the PCMonitorNative key. IsCachedFlagEnabled
 * reads the PCMonitorClient key through GetRegistryValue, which keeps each value for up to five
 * seconds. Logo and icon files are looked up in the executing assembly's directory, which is
 * computed once and kept in a static field. Most getters turn a missing or empty value into an
 * empty string, false, null or a default.
 */
using ELLEDEX.Framework.Utils;
using RalleZa;
using RalleZa.Types;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Text;

public sealed class AppSettings
{
    /// <summary>
    /// Set by the first GetDataDirectory call and returned from then on, even when it was set to an
    /// empty string.
    /// </summary>
    private static string _CachedBaseDir = null;
    private static bool _UseStateCaching = true;
    /// <summary>
    /// Maximum age, in seconds, of a cached PCMonitorClient value before GetRegistryValue reads the
    /// registry again.
    /// </summary>
    private static int _StateReloadSecondsTimeout = 5;
    /// <summary>
    /// Maps a value name to the value read and the UTC time of that read. A null registry value is
    /// cached like any other, because the stored tuple itself is non-null.
    /// </summary>
    private static ConcurrentDictionary<string, Tuple<object, DateTime>> _KeyStateCache = new ConcurrentDictionary<string, Tuple<object, DateTime>>();

    /// <summary>
    /// Opens a new Registry object for the PCMonitorClient key on every call; only GetRegistryValue
    /// uses it.
    /// </summary>
    private static Registry GetRegistry()
    {
        return new Registry(@"\" +
               GlobalBrandConfig.Instance.PublisherShortName +
               @"\PCMonitorClient", false);
    }

    /// <summary>
    /// Opens a new Registry object for the PCMonitorNative key on every call; GetMMRegistryValue
    /// and SetRegistryValue use it.
    /// </summary>
    private static Registry GetRegistryNative()
    {
        return new Registry(@"\" +
               GlobalBrandConfig.Instance.PublisherShortName +
               @"\PCMonitorNative", false);
    }

    /// <summary>
    /// The stored custom image name is only checked for being non-blank, and the path always points
    /// at the fixed logo.png. The result is null unless the name is set and that file exists.
    /// </summary>
    public static string GetImagePath()
    {
        string filename = System.IO.Path.Combine(GetDataDirectory(), "logo.png");
        if (string.IsNullOrWhiteSpace(GetCustomImageName())
            || !IOOperations.FileExists(filename))
        {
            return null;
        }
        return filename;
    }

    /// <summary>
    /// Works like GetImagePath, but checks the custom icon name and the fixed file active.ico.
    /// </summary>
    public static string GetIconPath()
    {
        string filename = System.IO.Path.Combine(GetDataDirectory(), "active.ico");
        if (string.IsNullOrWhiteSpace(GetCustomIconName())
            || !IOOperations.FileExists(filename))
        {
            return null;
        }
        return filename;
    }

    /// <summary>
    /// Example: with no custom image name and DefaultToBlank true, the built-in green tray bitmap
    /// is scaled to width by height; with DefaultToBlank false, the result is null. A logo.png that
    /// fails to load falls back in the same way.
    /// </summary>
    public static Image GetImage(int width, int height, bool DefaultToBlank)
    {
        string filename = System.IO.Path.Combine(GetDataDirectory(), "logo.png");
        if (string.IsNullOrWhiteSpace(GetCustomImageName())
            || !IOOperations.FileExists(filename))
        {
            if (!DefaultToBlank)
            {
                return null;
            }
            return DrawImage(Resources2.GetPrimaryBitmap(), width, height);
        }
        try
        {
            using (Image returnImage = Image.FromFile(filename))
            {
                return DrawImage(returnImage, width, height);
            }
        }
        catch
        {
            if (DefaultToBlank)
            {
                return DrawImage(Resources2.GetPrimaryBitmap(), width, height);
            }
            return null;
        }
    }

    /// <summary>
    /// Builds up to four parts in order: the label on its own line, then phone and email through
    /// resource format strings that receive the value and a newline, then the URL with no newline.
    /// Blank values are left out.
    /// </summary>
    public static string GetStatusText()
    {
        StringBuilder text = new StringBuilder();
        if (!string.IsNullOrWhiteSpace(GetCustomLabel()))
        {
            text.AppendLine(GetCustomLabel());
        }
        if (!string.IsNullOrWhiteSpace(GetSupportPhone()))
        {
            text.AppendFormat(Resources.SupportContactName, GetSupportPhone(), Environment.NewLine);
        }
        if (!string.IsNullOrWhiteSpace(GetSupportEmail()))
        {
            text.AppendFormat(Resources.SupportEmailAddress, GetSupportEmail(), Environment.NewLine);
        }
        if (!string.IsNullOrWhiteSpace(GetSupportUrl()))
        {
            text.AppendFormat("{0}", GetSupportUrl());
        }

        string returnString = text.ToString();
        // Only one trailing newline is removed. Example: with only the label "Helpdesk" set,
        // "Helpdesk" plus a newline becomes "Helpdesk".
        if (returnString.EndsWith(Environment.NewLine))
        {
            returnString = returnString.Substring(0, returnString.Length - Environment.NewLine.Length);
        }
        return returnString;
    }

    public static string GetDataDirectory()
    {
        if (_CachedBaseDir != null)
        {
            return _CachedBaseDir;
        }
        var assemblyName = Assembly.GetExecutingAssembly().GetName();
        string baseDir = String.Empty;
        if (!string.IsNullOrWhiteSpace(assemblyName.CodeBase))
        {
            string trayIconLocation = System.IO.Path.GetDirectoryName(assemblyName.CodeBase);
            if (!string.IsNullOrWhiteSpace(trayIconLocation))
            {
                // Remove the "file:\" prefix from the location
                baseDir = trayIconLocation.Substring(6);
                if (!baseDir.EndsWith(@"\"))
                {
                    baseDir += @"\";
                }
            }
        }
        _CachedBaseDir = baseDir;
        return baseDir;
    }

    /// <summary>
    /// Builds CommonApplicationData\publisher short name\path-safe product name\zippmcl\, keeping
    /// the trailing backslash.
    /// </summary>
    public static string GetCommonDataFolder()
    {
        return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            GlobalBrandConfig.Instance.PublisherShortName + @"\" +
            GlobalBrandConfig.Instance.PathSafeProductName + @"\zippmcl\");
    }

    /// <summary>
    /// True only when the "agent task" value is exactly "1", as written by
    /// SetCustomLabelFlag(true). "0", any other text, or a missing value gives false.
    /// </summary>
    public static bool HasCustomLabel()
    {
        Object batch =  GetMMRegistryValue(@"agent task");
        if (batch == null || batch.ToString().Length == 0)
        {
            return false;
        }
        return batch.ToString() == "1";
    }

    public static void SetCustomLabelFlag(bool batch)
    {
        SetRegistryValue(@"agent task", batch ? "1" : "0");
    }

    /// <summary>
    /// The label, support email, phone and URL getters below all return String.Empty for a missing
    /// or empty value, and their setters write the given string unchanged.
    /// </summary>
    public static string GetCustomLabel()
    {
        Object name = GetMMRegistryValue(@"orgname2");
        if (name == null || name.ToString().Length == 0)
        {
            return String.Empty;
        }
        return name.ToString();
    }

    public static void SetCustomLabel(string name)
    {
        SetRegistryValue(@"orgname2", name);
    }

    public static string GetSupportEmail()
    {
        Object email = GetMMRegistryValue(@"supportEmailAddress");
        if (email == null || email.ToString().Length == 0)
        {
            return String.Empty;
        }
        return email.ToString();
    }

    public static void SetSupportEmail(string email)
    {
        SetRegistryValue(@"supportEmailAddress", email);
    }

    public static string GetSupportPhone()
    {
        Object phoneOrMobile = GetMMRegistryValue(@"supportNumber");
        if (phoneOrMobile == null || phoneOrMobile.ToString().Length == 0)
        {
            return String.Empty;
        }
        return phoneOrMobile.ToString();
    }

    public static void SetSupportPhone(string phoneOrMobile)
    {
        SetRegistryValue(@"supportNumber", phoneOrMobile);
    }

    public static string GetSupportUrl()
    {
        Object url = GetMMRegistryValue(@"supportUrl");
        if (url == null || url.ToString().Length == 0)
        {
            return String.Empty;
        }
        return url.ToString();
    }

    public static void SetSupportUrl(string url)
    {
        SetRegistryValue(@"supportUrl", url);
    }

    public static string GetReservedValue()
    {
        Object location = GetMMRegistryValue(@"disabled-tray-loc");
        if (location == null || location.ToString().Length == 0)
        {
            return String.Empty;
        }
        return location.ToString();
    }

    public static void SetReservedValue(string location)
    {
        SetRegistryValue(@"disabled-tray-loc", location);
    }

    public static string GetCustomImageName()
    {
        Object location = GetMMRegistryValue(@"logo-tray-loc");
        if (location == null || location.ToString().Length == 0)
        {
            return String.Empty;
        }
        return location.ToString();
    }

    public static void SetCustomImageName(string location)
    {
        SetRegistryValue(@"logo-tray-loc", location);
    }

    public static string GetCustomIconName()
    {
        Object location = GetMMRegistryValue(@"active-tray-loc");
        if (location == null || location.ToString().Length == 0)
        {
            return String.Empty;
        }
        return location.ToString();
    }

    public static void SetCustomIconName(string location)
    {
        SetRegistryValue(@"active-tray-loc", location);
    }

    /// <summary>
    /// True only when the "remote control disabled" value is exactly "1". SetCustomIconEnabled
    /// writes "1" or "0" to that same value.
    /// </summary>
    public static bool IsCustomIconEnabled()
    {
        Object enabled = GetMMRegistryValue(@"remote control disabled");
        if (enabled == null || enabled.ToString().Length == 0)
        {
            return false;
        }
        return enabled.ToString() == "1";
    }

    public static void SetCustomIconEnabled(bool enabled)
    {
        SetRegistryValue(@"remote control disabled", enabled ? "1" : "0");
    }

    public static bool IsManagedMode()
    {
        Object collection = GetMMRegistryValue(@"allow data collection");
        try
        {
            // A missing value gives null through ?., which never equals "1", so the result is
            // false.
            return collection?.ToString() == "1";
        }
        catch
        {
            return false;
        }
    }

    public static void SetSupportRequest(SupportRequestNotification details)
    {
        // Stores the request as a JSON string; GetSupportRequest reads the same value name back.
        SetRegistryValue(@"SupportRequest Details115", JsonHelper.SerializeToJson(details));
    }

    /// <summary>
    /// The last request that SetSupportRequest saved, or null when none was saved.
    /// </summary>
    public static SupportRequestNotification GetSupportRequest()
    {
        Object details = GetMMRegistryValue(@"SupportRequest Details115");
        if (details == null || details.ToString().Length == 0)
        {
            return null;
        }
        // Any exception from DeserializeFromJson is passed on, since nothing here catches it.
        return JsonHelper.DeserializeFromJson<SupportRequestNotification>(details.ToString());
    }

    /// <summary>
    /// Missing, empty or non-numeric text gives 2, and numbers are clamped to 0..5. Examples: "9"
    /// gives 5, "-3" gives 0, "abc" gives 2.
    /// </summary>
    public static int GetLogLevel()
    {
        Object timeout = GetMMRegistryValue(@"RemoteUpdateMaxHours");
        if ((timeout == null) || (timeout.ToString().Length == 0))
        {
            return 2;
        }
        int intTimeout;
        if (Int32.TryParse(timeout.ToString(), out intTimeout))
        {
            return Math.Min(5, Math.Max(0, intTimeout));
        }
        return 2;
    }

    /// <summary>
    /// TrayIconCount holds the number of entries. Entry i lives under "TrayIconIcon{i}\" with an
    /// integer EntryType, a Label and an optional Value. A missing count gives an empty list.
    /// </summary>
    public static List<TrayIconEntry> GetTrayIconEntries()
    {
        List<TrayIconEntry> icons = new List<TrayIconEntry>();
        string baseTrayKey = @"TrayIcon";
        Object count = GetMMRegistryValue(baseTrayKey + "Count");
        if (count == null)
        {
            return icons;
        }
        int trayIconCount = int.Parse(count.ToString());
        for (int i = 0; i < trayIconCount; i++)
        {
            try
            {
                string trayKey = baseTrayKey + "Icon" + i + "\\";
                count = GetMMRegistryValue(trayKey + "EntryType");
                // An entry with no EntryType or with a blank Label is skipped. Example: with a
                // count of 3 and a blank label on entry 1, only entries 0 and 2 are returned.
                if (count == null)
                {
                    continue;
                }
                TrayIconEntry icon = new TrayIconEntry();
                icon.EntryType = (TrayIconEntryType)int.Parse(count.ToString());
                count = GetMMRegistryValue(trayKey + "Label");
                icon.Label = count.ToString();
                if (string.IsNullOrWhiteSpace(icon.Label))
                {
                    continue;
                }
                count = GetMMRegistryValue(trayKey + "Value");
                if (count != null)
                {
                    icon.Value = count.ToString();
                }
                icons.Add(icon);
            }
            catch
            {
                // ignore unreadable key, continue to next tray icon
                continue;
            }
        }
        return icons;
    }

    private static Object GetMMRegistryValue(string key)
    {
        return GetRegistryNative().Read(key);
    }

    private static void SetRegistryValue(string key, object value)
    {
        GetRegistryNative().Write(key, value);
    }

    /// <summary>
    /// Reads the PCMonitorClient key through the five-second cache. The result is true only for
    /// "1"; a missing value or any exception gives false.
    /// </summary>
    public static bool IsCachedFlagEnabled()
    {
        try
        {
            string userBringDesktopToFront = "AllowInputDesktopToBeBroughtForwardByUser";
            return GetRegistryValue(userBringDesktopToFront)?.ToString() == "1";
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Example: a value read at t=0 is stored with that time. A call at t=4 returns the cached
    /// value, and a call at t=6 (more than 5 s later) reads the registry again and restamps the
    /// entry. The limit is inclusive, so t=5 still hits the cache.
    /// </summary>
    private static Object GetRegistryValue(string key)
    {
        Tuple<object, DateTime> val;
        if (_UseStateCaching
            && _KeyStateCache.TryGetValue(key, out val)
            && val != null)
        {
            if (((DateTime.UtcNow) - val.Item2).TotalSeconds <= _StateReloadSecondsTimeout)
            {
                return val.Item1;
            }
        }
        var value = GetRegistry().Read(key);
        if (_UseStateCaching)
        {
            // Both factories build the same fresh tuple, so a first insert and a replacement
            // behave alike.
            _KeyStateCache.AddOrUpdate(key,
                k => Tuple.Create<object, DateTime>(value, DateTime.UtcNow),
                (k, existing) => Tuple.Create<object, DateTime>(value, DateTime.UtcNow));
        }
        return value;
    }

    /// <summary>
    /// Scales by the smaller of the width and height ratios to keep the aspect ratio. The result is
    /// drawn at the top-left of a canvas of exactly the requested size. Example: 200x100 into 64x64
    /// gives ratios 0.32 and 0.64, so 0.32 is used and the image is drawn at 64x32.
    /// </summary>
    private static Image DrawImage(Image sourceImage, int newWidth, int newHeight)
    {
        try
        {
            int sourceWidth = sourceImage.Width;
            int sourceHeight = sourceImage.Height;
            float nPercentW = ((float)newWidth / (float)sourceWidth);
            float nPercentH = ((float)newHeight / (float)sourceHeight);
            float nPercent;
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
            }
            else
            {
                nPercent = nPercentW;
            }
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);
            Bitmap bitmap = new Bitmap(newWidth, newHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            bitmap.MakeTransparent();
            bitmap.SetResolution(sourceImage.HorizontalResolution,
                    sourceImage.VerticalResolution);

            using (var graphic = Graphics.FromImage(bitmap))
            {
                graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                graphic.DrawImage(sourceImage, new Rectangle(0, 0, destWidth, destHeight),
                    new Rectangle(0, 0, sourceWidth,
                    sourceHeight), System.Drawing.GraphicsUnit.Pixel);
            }
            return bitmap;
        }
        catch
        {
            // something went wrong, return the unscaled version of the image
            return sourceImage;
        }
    }
}
