/*
 * Tests the built calculator end to end by running it as a separate dotnet process. Run writes all
 * the input at once, closes standard input and collects everything printed. Each test then checks
 * the start or end of that output, and Values builds the expected closing block of five figures
 * plus the repeat prompt.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class PriceCalculatorTests
{
	const string RepeatPrompt = "\nEnter 'yes' for another calculation.\nPress any other key to exit: ";
	
	/// <summary>
	/// Start the built program as its own process, type the input, and return all it shows.
	/// </summary>
	static string Run(string input)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "SBPriceCalc.dll"));
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using (Process process = Process.Start(start)) {
			process.StandardInput.Write(input);
			// Closing standard input lets the program reach end of input instead of waiting for
			// more lines, so the process can exit.
			process.StandardInput.Close();
			// Reading all output before WaitForExit keeps a full output pipe from stalling the
			// child while this side waits.
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}
	}
	
	static string Values(string price, string margin, string profit, string markup, string cost)
	{
		return " Price($): "+price+"\nMargin(%): "+margin+"\nProfit($): "+profit+"\nMarkup(%): "+markup+"\n  Cost($): "+cost+"\n"+RepeatPrompt;
	}
	
	/// <summary>
	/// For case 1, price 100 and margin 25 give profit 25 and cost 75, so markup is 25 over 75,
	/// shown to decimal's precision.
	/// </summary>
	[Theory]
	[InlineData("1", "100", "25", "100", "25", "25", "33.33333333333333333333333333", "75")]
	[InlineData("2", "100", "20", "100", "20", "20", "25", "80")]
	[InlineData("3", "125", "25", "125", "20", "25", "25", "100")]
	[InlineData("4", "100", "80", "100", "20", "20", "25", "80")]
	[InlineData("5", "20", "20", "100", "20", "20", "25", "80")]
	[InlineData("6", "20", "80", "100", "20", "20", "25", "80")]
	[InlineData("7", "20", "25", "100", "20", "20", "25", "80")]
	[InlineData("8", "20", "80", "100", "20", "20", "25", "80")]
	[InlineData("9", "25", "80", "100", "20", "20", "25", "80")]
	public void CalculationShowsAllFiveValues(string choice, string first, string second, string price, string margin, string profit, string markup, string cost)
	{
		string output = Run(choice+"\n"+first+"\n"+second+"\n");
		Assert.StartsWith("***Welcome to the Small Basic Price Calculator***\n", output);
		Assert.EndsWith(Values(price, margin, profit, markup, cost), output);
	}
	
	[Theory]
	[InlineData("10\n")]
	[InlineData("1\n\n")]
	[InlineData("4\n100\n\n")]
	public void EntryErrorEndsInRepeatPrompt(string input)
	{
		string output = Run(input);
		Assert.EndsWith("\nEntry Error: Invlaid Input!\n"+RepeatPrompt, output);
	}
	
	[Fact]
	public void YesStartsAnotherCalculation()
	{
		string output = Run("4\n100\n80\nyes\n8\n30\n120\nno\n");
		Assert.Contains(Values("100", "20", "20", "25", "80"), output);
		// Redirected input is not echoed, so the two entry prompts run together on one line.
		Assert.EndsWith("Enter calculation number: \nEnter Profit: Enter Cost: \n"+Values("150", "20", "30", "25", "120"), output);
	}
}
