namespace QuariNia.Revit.FramingExtensions4D.Classes.Utils
{
    /// <summary>
    /// Set by whatever starts a tool: the host being framed and the kind of tool.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static FrameHostType FRAME_HOST_TYPE { get; set; } = FrameHostType.WallFrame;

        public static bool STEEL_TOOL { get; set; }

        public static bool CONCRETE_TOOL { get; set; }

        public static bool IsSteelTool()
        {
            return STEEL_TOOL;
        }

        public static bool IsConcreteTool()
        {
            return CONCRETE_TOOL;
        }

        public static bool IsRoof()
        {
            return FRAME_HOST_TYPE == FrameHostType.RoofFrame;
        }

        public static string GetFrameHostString()
        {
            return FRAME_HOST_TYPE.ToString().Replace("Frame", "");
        }
    }
}
