/*
 * Fills a security report payload with one entry per product the security center lists, replacing
 * its earlier entries. The boolean result tells the report base whether the pass succeeded. It is
 * true on success or when no products are found, and false when an exception is caught.
 */
using System;
using System.Collections.Generic;
using RalleZa.Service.Configuration.Management.SecurityCenter;
using RalleZa.Types;
using RalleZa.Types.Reporting;
using RalleZa.Types.Reporting.Data;

internal sealed class SecurityApplicationsCollector : ReportModule<SecurityApplicationsData>
{
	internal SecurityApplicationsCollector() : base(ReportStatisticsModuleType.Security)
	{
	}

	internal override bool ShouldResetAfterMessage(SecurityApplicationsData e)
	{
		try
		{
			// Clearing first means the payload never keeps entries from an earlier pass, even when
			// the method returns early or fails.
			e.SecurityApplications.Clear();
			List<SecurityProduct> products = SecurityCenterController.GetSecurityProducts();
			// A null or empty product list is not an error: the payload stays empty and the method
			// returns true.
			if (products == null || products.Count < 1)
			{
				return true;
			}
			foreach (SecurityProduct product in products)
			{
				SecurityApplicationData data = new SecurityApplicationData();
				data.ProductName = product.Name;
				AntivirusProduct antivirusProduct = product as AntivirusProduct;
				if (antivirusProduct != null)
				{
					data.ProductType = 4;
					// Optional status, enabled and updated values are wrapped only when present,
					// so an absent value stays null rather than becoming zero or false.
					data.State = ((product.StatusCode != null) ? new IntegerValue
					{
						Value = product.StatusCode.Value
					} : null);
					data.IsActive = ((antivirusProduct.Enabled != null) ? new BoolValue
					{
						Value = antivirusProduct.Enabled.Value
					} : null);
					data.IsUpToDate = ((antivirusProduct.Updated != null) ? new BoolValue
					{
						Value = antivirusProduct.Updated.Value
					} : null);
					// Blank or whitespace version and manufacturer text is dropped to null in the
					// same way.
					data.AppVersion = (string.IsNullOrWhiteSpace(antivirusProduct.Version) ? null : new StringValue
					{
						Value = antivirusProduct.Version
					});
					data.Manufacturer = (string.IsNullOrWhiteSpace(antivirusProduct.Manufacturer) ? null : new StringValue
					{
						Value = antivirusProduct.Manufacturer
					});
				}
				else
				{
					FirewallProduct firewallProduct = product as FirewallProduct;
					if (firewallProduct != null)
					{
						data.ProductType = 1;
						data.State = ((product.StatusCode != null) ? new IntegerValue
						{
							Value = product.StatusCode.Value
						} : null);
						data.IsActive = ((firewallProduct.Enabled != null) ? new BoolValue
						{
							Value = firewallProduct.Enabled.Value
						} : null);
					}
					else
					{
						UserAccessControlProduct userAccessControlProduct = product as UserAccessControlProduct;
						if (userAccessControlProduct != null)
						{
							data.ProductType = 32;
							data.State = ((product.StatusCode != null) ? new IntegerValue
							{
								Value = product.StatusCode.Value
							} : null);
							// The enabled value here is a plain bool, so IsActive is set on every
							// product of this type.
							data.IsActive = new BoolValue
							{
								Value = userAccessControlProduct.Enabled
							};
						}
					}
				}
				// Products matching none of the three types are still added, carrying only the
				// name.
				e.SecurityApplications.Add(data);
			}
		}
		catch (Exception ex)
		{
			// On failure the payload may still hold entries added before the throw.
			ReportModule<SecurityApplicationsData>.TraceError(StringResolver.GetString(-3877797), ex);
			return false;
		}
		return true;
	}
}
