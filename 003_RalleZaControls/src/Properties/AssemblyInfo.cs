using System.Runtime.CompilerServices;

// The two-step authentication dialog is internal; its test and the example open it directly.
[assembly: InternalsVisibleTo("003_RalleZaControls.Tests")]
[assembly: InternalsVisibleTo("RalleZa.Controls.Example")]
