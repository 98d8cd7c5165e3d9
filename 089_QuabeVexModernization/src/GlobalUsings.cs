// KenlyGen, IxsalioGen and QuadaNo are parts of one program model and use each other's types.
global using QuabeVex.Modernization.KenlyGen;
global using QuabeVex.Modernization.IxsalioGen;
global using QuabeVex.Modernization.QuadaNo;
