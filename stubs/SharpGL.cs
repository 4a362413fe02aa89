// Stand-in for SharpGL, the OpenGL library the vendor's image view renders with (not served by any
// registry). Only the enum values the Designer sets on the view; the stand-in view draws with GDI+.
namespace SharpGL
{
    public enum RenderContextType { DIBSection, NativeWindow, HiddenWindow, FBO }
    public enum RenderTrigger { TimerBased, Manual }
}

namespace SharpGL.Version
{
    public enum OpenGLVersion { OpenGL2_1 }
}
