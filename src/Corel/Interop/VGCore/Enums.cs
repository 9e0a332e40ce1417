namespace Corel.Interop.VGCore {
    // Local declarations of the host's enums that Program.cs uses, beside those in Shapes.cs:
    // only the members used, with the host's numbers.
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrTextCharSet")]
    public enum cdrTextCharSet {
        cdrCharSetMixed = -1,
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrFontLine")]
    public enum cdrFontLine {
        cdrMixedFontLine = 7,
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrAlignment")]
    public enum cdrAlignment {
        cdrLeftAlignment = 1,
        cdrRightAlignment = 2,
        cdrCenterAlignment = 3,
        cdrMixedAlignment = 6,
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrReferencePoint")]
    public enum cdrReferencePoint {
        cdrTopLeft = 3,
        cdrMiddleLeft = 4,
        cdrCenter = 9,
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrImageType")]
    public enum cdrImageType {
        cdrRGBColorImage = 4,
    }
    [System.Runtime.InteropServices.TypeIdentifier("95E23C91-BC5A-49F3-8CD1-1FC515597048", "Corel.Interop.VGCore.cdrAntiAliasingType")]
    public enum cdrAntiAliasingType {
        cdrNormalAntiAliasing = 1,
    }
}
