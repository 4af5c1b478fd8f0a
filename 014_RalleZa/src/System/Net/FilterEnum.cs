/*
 * Two-value selector, All or Usable; default(FilterEnum) is All, value zero.
 */
using RalleZa.Discovery.Types;

namespace System.Net
{
    public enum FilterEnum
    {
        All,
        Usable
    }
}
