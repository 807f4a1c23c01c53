/*
 * Checks the plug-in's instruction logging helpers on a body of four instructions. LogInstructions
 * writes one Debug line per index, over an inclusive range or over the whole list by default, and
 * LogInstruction writes one Info line.
 */
using System.Linq;
using System.Reflection.Emit;
using HarmonyLib;
using noiseCloneFixes;
using Xunit;

namespace tests;

[Collection("plug-in")]
public class PatchUtilsTests
{
    [Fact]
    public void LogInstructionsLogsTheInclusiveRangeAndLogInstructionTheOpcodeAndOperand()
    {
        CodeInstruction[] code = { new CodeInstruction(OpCodes.Ldarg_0), new CodeInstruction(OpCodes.Ldc_I4, 7), new CodeInstruction(OpCodes.Add), new CodeInstruction(OpCodes.Ret) };

        // The range 1 to 2 logs both ends, and an instruction with no operand prints NULL.
        Assert.Equal(Lines("1: ldc.i4 7", "2: add NULL"), Host.Capture(() => Plugin.PatchUtils.LogInstructions(code, 1, 2)));
        Assert.Equal(Lines("0: ldarg.0 NULL", "1: ldc.i4 7", "2: add NULL", "3: ret NULL"), Host.Capture(() => Plugin.PatchUtils.LogInstructions(code)));
        Assert.Equal("[Info:noiseCloneFixes Plug-In] OpCode: ldc.i4 | Operand: 7\n", Host.Capture(() => Plugin.PatchUtils.LogInstruction(code[1])));
    }

    private static string Lines(params string[] lines)
    {
        return string.Concat(lines.Select(line => "[Debug:noiseCloneFixes Plug-In] " + line + "\n"));
    }
}
