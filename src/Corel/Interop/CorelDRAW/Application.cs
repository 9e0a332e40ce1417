namespace Corel.Interop.CorelDRAW {
    /// <summary>
    /// Local declaration of CorelDRAW's application type, which Main creates through COM and
    /// hands on as the VGCore Application. Its members are declared on the VGCore type.
    /// </summary>
    public interface Application : Corel.Interop.VGCore.Application {
    }
}
