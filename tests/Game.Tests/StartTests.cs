/*
 * Runs Program.Play on a script of typed commands and checks the text it writes for each look,
 * including how it handles an unknown command and quit.
 */
using System.IO;
using Xunit;

public class StartTests : LevelTest
{
	[Fact]
	public void TypedCommandsPlayTheGameUntilQuit()
	{
		StringWriter output = new StringWriter();
		Program.Play(new StringReader("wait 10\nlook\nclick 2 7.5 0\njump\nlook\nquit\nlook\n"), output);
		// Splitting on the unknown-command message gives two parts, so jump is reported exactly
		// once.
		string[] looks = output.ToString().Split("unknown command: jump\n");
		Assert.Equal(2, looks.Length);
		Assert.Contains("AetherMeter at -6 16 -5 colour 0.35 0.47 0.87 1 text \"Æther: 10 of 100\"\n", looks[0]);
		Assert.Contains("text \"0\"\n", looks[0]);
		Assert.DoesNotContain("IntroText", looks[0]);
		Assert.DoesNotContain("MoiText", looks[0]);
		Assert.Contains("text \"Æther: 9 of 100\"\n", looks[1]);
		Assert.Contains(" at 2 8 0 colour ", looks[1]);
		// The look after quit writes nothing, so the second part holds only one AetherMeter line.
		Assert.Single(looks[1].Split("AetherMeter")[1..]);
	}
}
