using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.IO;
using QuabeVex.COBOL.CodeDom;
using Xunit;

public class GeneratorTests
{
    private static CodeCompileUnit ClassWithFieldAndMethod()
    {
        var unit = new CodeCompileUnit();
        var ns = new CodeNamespace("Demo");
        unit.Namespaces.Add(ns);
        var type = new CodeTypeDeclaration("Greeter");
        ns.Types.Add(type);
        type.Members.Add(new CodeMemberField(typeof(int), "count"));
        var method = new CodeMemberMethod { Name = "Greet", Attributes = MemberAttributes.Public | MemberAttributes.Final };
        method.Statements.Add(new CodeAssignStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "count"), new CodePrimitiveExpression(5)));
        type.Members.Add(method);
        return unit;
    }

    // Every name is checked against the checker's reserved words, which need the checker and
    // run-time licences. The licence client here always refuses, so generation stops at that check.
    [Fact]
    public void GeneratingAClassNeedsTheCheckerLicence()
    {
        var writer = new StringWriter();
        Assert.Throws<LicenseException>(() => new COBOLCodeProvider().GenerateCodeFromCompileUnit(ClassWithFieldAndMethod(), writer, new CodeGeneratorOptions()));
        Assert.Throws<LicenseException>(() => new COBOLCodeProvider().IsValidIdentifier("PERFORM"));
    }

    // Statements made of literals need no names, so they are generated without the reserved words:
    // quotes are doubled and control characters become hex literals.
    [Theory]
    [InlineData(42, "42")]
    [InlineData("say \"hi\"", "\"say \"\"hi\"\"\"")]
    [InlineData("a\tb", "\"a\" & x\"09\" & \"b\"")]
    public void LiteralStatementsAreWrittenAsCobol(object value, string cobol)
    {
        var writer = new StringWriter();
        new COBOLCodeProvider().GenerateCodeFromStatement(new CodeMethodReturnStatement(new CodePrimitiveExpression(value)), writer, new CodeGeneratorOptions());
        Assert.StartsWith("set return-item to " + cobol + "\n", writer.ToString().Trim());
    }

    // The compiler runs <COBDIR>/bin/cobol.exe with the source and a directives file, and turns its
    // "file(line,col) : error NUMBER : text" lines into CompilerErrors. The compiler here is a
    // script that answers with one such line.
    [Fact]
    public void CompileRunsTheCompilerAndCollectsItsErrors()
    {
        string cobdir = Path.Combine(Path.GetTempPath(), "k10-codedom-cobdir");
        string compiler = Path.Combine(cobdir, "bin", "cobol.exe");
        Directory.CreateDirectory(Path.GetDirectoryName(compiler));
        File.WriteAllText(compiler, "#!/bin/sh\necho \"$1(3,8) : error COBCH0012 : Operand X is not declared\"\nexit 12\n");
        System.Diagnostics.Process.Start("chmod", "+x " + compiler).WaitForExit();
        System.Environment.SetEnvironmentVariable("COBDIR", cobdir);
        string source = Path.Combine(cobdir, "prog.cbl");
        File.WriteAllText(source, "       program-id. prog.\n");

        CompilerResults results = new COBOLCodeProvider().CompileAssemblyFromFile(new CompilerParameters(), source);
        Assert.Equal(12, results.NativeCompilerReturnValue);
        CompilerError error = results.Errors[0];
        Assert.Equal(source, error.FileName);
        Assert.Equal(3, error.Line);
        Assert.Equal(8, error.Column);
        Assert.Equal("COBCH0012", error.ErrorNumber);
        Assert.Equal("Operand X is not declared", error.ErrorText);
    }

    // An error line without a "(line,col)" position is kept whole as the error text.
    [Fact]
    public void CompileKeepsAnErrorLineWithoutAPosition()
    {
        string cobdir = Path.Combine(Path.GetTempPath(), "k10-codedom-cobdir");
        string compiler = Path.Combine(cobdir, "bin", "cobol.exe");
        Directory.CreateDirectory(Path.GetDirectoryName(compiler));
        File.WriteAllText(compiler, "#!/bin/sh\necho \"cobol : error COBCH0001 : Cannot open the source\"\nexit 12\n");
        System.Diagnostics.Process.Start("chmod", "+x " + compiler).WaitForExit();
        System.Environment.SetEnvironmentVariable("COBDIR", cobdir);
        string source = Path.Combine(cobdir, "prog.cbl");
        File.WriteAllText(source, "       program-id. prog.\n");

        CompilerResults results = new COBOLCodeProvider().CompileAssemblyFromFile(new CompilerParameters(), source);
        Assert.Equal(12, results.NativeCompilerReturnValue);
        Assert.Equal("cobol : error COBCH0001 : Cannot open the source", results.Errors[0].ErrorText);
    }
}
