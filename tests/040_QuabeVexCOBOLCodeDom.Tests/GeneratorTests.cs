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

    // A literal too long for one line, with no space to break at, is closed and reopened on the
    // next line with "& \"". Every character of it must be kept across the break.
    [Fact]
    public void LongLiteralKeepsEveryCharacterAcrossTheLineBreak()
    {
        string literal = new string('a', 200) + new string('b', 200);
        var writer = new StringWriter();
        new COBOLCodeProvider().GenerateCodeFromStatement(new CodeMethodReturnStatement(new CodePrimitiveExpression(literal)), writer, new CodeGeneratorOptions());
        string[] lines = writer.ToString().Split('\n');
        Assert.StartsWith("set return-item to \"", lines[0].Trim());
        Assert.StartsWith("& \"", lines[1].Trim());
        string first = lines[0].Trim().Substring("set return-item to \"".Length).TrimEnd('"');
        string second = lines[1].Trim().Substring("& \"".Length).TrimEnd('"');
        Assert.Equal(literal, first + second);
    }

    // A literal broken at a space inside it keeps that space on the next line.
    [Fact]
    public void LongLiteralKeepsItsSpacesAcrossTheLineBreak()
    {
        var text = new System.Text.StringBuilder();
        for (int i = 0; i < 60; i++)
        {
            text.Append("word" + i + " ");
        }
        string literal = text.ToString();
        var writer = new StringWriter();
        new COBOLCodeProvider().GenerateCodeFromStatement(new CodeMethodReturnStatement(new CodePrimitiveExpression(literal)), writer, new CodeGeneratorOptions());
        string[] lines = writer.ToString().Split('\n');
        Assert.StartsWith("& \"", lines[1].Trim());
        string first = lines[0].Trim().Substring("set return-item to \"".Length).TrimEnd('"');
        string second = lines[1].TrimStart().Substring("& \"".Length).TrimEnd('"');
        Assert.Equal(literal, first + second);
    }

    // A loop whose step is not "i = i + n" is written as "perform until", and its step must still
    // run at the end of each pass, else the loop never ends.
    [Fact]
    public void LoopWithASnippetStepKeepsTheStep()
    {
        var loop = new CodeIterationStatement(new CodeSnippetStatement(""), new CodeSnippetExpression("i < 10"), new CodeSnippetStatement("add 1 to i"));
        var writer = new StringWriter();
        new COBOLCodeProvider().GenerateCodeFromStatement(loop, writer, new CodeGeneratorOptions());
        string[] lines = writer.ToString().Split('\n');
        Assert.Equal("perform until not (i < 10)", lines[0].Trim());
        Assert.Equal("add 1 to i", lines[1].Trim());
        Assert.Equal("end-perform", lines[2].Trim());
    }

    // Static constructors and generic type declarations are not generated and resources are not
    // compiled in, so the provider does not claim them, alone or with supported features.
    [Fact]
    public void SupportsOnlyWhatIsGeneratedAndCompiled()
    {
        var provider = new COBOLCodeProvider();
        Assert.False(provider.Supports(GeneratorSupport.StaticConstructors));
        Assert.False(provider.Supports(GeneratorSupport.GenericTypeDeclaration));
        Assert.False(provider.Supports(GeneratorSupport.Resources));
        Assert.False(provider.Supports(GeneratorSupport.DeclareEnums | GeneratorSupport.StaticConstructors));
        Assert.True(provider.Supports(GeneratorSupport.DeclareEnums | GeneratorSupport.GotoStatements | GeneratorSupport.TryCatchStatements));
    }

    // One generator writes several expressions in turn; each is written once.
    [Fact]
    public void GeneratorWritesEachExpressionOnce()
    {
        var generator = new COBOLGenerator(new COBOLCodeProvider());
        var first = new StringWriter();
        generator.GenerateCodeFromExpression(new CodePrimitiveExpression(1), first, new CodeGeneratorOptions());
        var second = new StringWriter();
        generator.GenerateCodeFromExpression(new CodePrimitiveExpression(2), second, new CodeGeneratorOptions());
        Assert.Equal("1", first.ToString());
        Assert.Equal("2", second.ToString());
    }

    // The compiler runs <COBDIR>/bin/cobol.exe with the source and a directives file, and turns its
    // "file(line,col) : error NUMBER : text" lines into CompilerErrors. The compiler here is a
    // script that answers with one such line.
    [Fact]
    public void CompileRunsTheCompilerAndCollectsItsErrors()
    {
        string cobdir = Path.Combine(Path.GetTempPath(), "codedom-tests-cobdir");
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
        string cobdir = Path.Combine(Path.GetTempPath(), "codedom-tests-cobdir");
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
