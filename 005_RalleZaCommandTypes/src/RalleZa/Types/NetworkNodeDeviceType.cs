namespace RalleZa.Types
{
    public enum NetworkNodeDeviceType
    {
        MeshAccessPoint,
        MeshBridge,
        MeshController,
        MeshExtender,
        MeshGateway,
        MeshRepeater,
        MeshRouter,
        MeshSatellite
    }
}
