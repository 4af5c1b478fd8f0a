namespace RalleZa.Types
{
    public enum FeatureType
    {
    }
}
