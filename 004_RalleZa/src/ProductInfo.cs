/*
 * Holds whether a product is available, its version string and a list of languages, as plain
 * settable properties with no checks; Languages stays null until it is assigned.
 */
using System.Collections.Generic;

public sealed class ProductInfo
{
  private bool isAvailable;
  private string productVersion;
  private List<string> languages;
  public ProductInfo()
  {
  }
  public bool IsAvailable
  {
    get
    {
      return this.isAvailable;
    }
    set
    {
      this.isAvailable = value;
    }
  }
  public string ProductVersion
  {
    get
    {
      return this.productVersion;
    }
    set
    {
      this.productVersion = value;
    }
  }
  public List<string> Languages
  {
    get
    {
      return this.languages;
    }
    set
    {
      this.languages = value;
    }
  }
}
