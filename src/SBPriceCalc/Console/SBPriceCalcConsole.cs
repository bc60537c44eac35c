/*
 * Runs an interactive console calculator that takes two of price, margin, profit, markup and cost
 * and derives the other three. All values live in static fields shared by every method. _Main sets
 * them up and calls display_menu, which reads a menu choice into calcid and hands off to
 * calculate_values. calculate_values reads two inputs, computes the rest and calls display_values,
 * which prints all five and calls repeat. repeat either calls display_menu again as a nested call
 * or ends the program, so each new calculation deepens the call chain rather than looping.
 */
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

sealed class _SmallBasicProgram
{
	/// <summary>
	/// Price, profit and cost are dollar amounts; margin is profit as a percentage of price and
	/// markup is profit as a percentage of cost, as the formulas in calculate_values compute them.
	/// </summary>
	static Primitive price;
	
	static Primitive margin;
	
	static Primitive profit;
	
	static Primitive markup;
	
	static Primitive cost;
	
	/// <summary>
	/// Menu selection read by display_menu; calculate_values matches it against 1 to 9 to choose
	/// which two inputs to read.
	/// </summary>
	static Primitive calcid;
	
	/// <summary>
	/// Reply read by repeat; only the exact text "yes" starts another calculation.
	/// </summary>
	static Primitive newcalc;
	
	internal static void _Main()
	{
		SmallBasicApplication.BeginProgram();
		// Gives every shared field a starting value before the first menu is shown.
		price = 0;
		margin = 0;
		profit = 0;
		markup = 0;
		cost = 0;
		calcid = 0;
		newcalc = "";
		TextWindow.Show();
		TextWindow.ForegroundColor = "Yellow";
		TextWindow.Title = "MS SmallBasic Console Price Calculator";
		TextWindow.WriteLine("***Welcome to the Small Basic Price Calculator***");
		TextWindow.WriteLine("");
		TextWindow.WriteLine("Each calculation requires 2 inputs and produces 3 outputs.");
		TextWindow.WriteLine("Price, Profit and Cost are monetary values.");
		TextWindow.WriteLine("Margin and Markup are percentage values.");
		// Starts the menu, calculate, display, repeat chain; the pause below runs only if that
		// chain returns instead of ending through Program.End.
		display_menu();
		TextWindow.PauseIfVisible();
		SmallBasicApplication.EndProgram();
	}
	
	/// <summary>
	/// Display the main menu, collect the input into a new variable, and call the calculation subroutine.
	/// </summary>
	internal static void display_menu()
	{
		TextWindow.WriteLine("");
		TextWindow.WriteLine("Select the desired calculation # from the list below,");
		TextWindow.WriteLine("based on the values you are prepared to enter:");
		TextWindow.WriteLine("");
		TextWindow.WriteLine(" Price and Margin: 1");
		TextWindow.WriteLine(" Price and Profit: 2");
		TextWindow.WriteLine(" Price and Markup: 3");
		TextWindow.WriteLine("   Price and Cost: 4");
		TextWindow.WriteLine("Margin and Profit: 5");
		TextWindow.WriteLine("  Margin and Cost: 6");
		TextWindow.WriteLine("Profit and Markup: 7");
		TextWindow.WriteLine("  Profit and Cost: 8");
		TextWindow.WriteLine("  Markup and Cost: 9");
		TextWindow.WriteLine("");
		TextWindow.Write("Enter calculation number: ");
		// ReadNumber accepts numeric input only, so calcid always holds a number for the
		// comparisons in calculate_values.
		calcid = TextWindow.ReadNumber();
		calculate_values();
	}
	
	/// <summary>
	/// Something went wrong, let the user know.
	/// </summary>
	internal static void entry_error()
	{
		TextWindow.WriteLine("");
		TextWindow.WriteLine("Entry Error: Invlaid Input!");
		repeat();
	}
	
	/// <summary>
	/// Based on calculation number gather two price values, validate input, and display the calculated values.
	/// </summary>
	internal static void calculate_values()
	{
		TextWindow.Clear();
		// In every branch, a zero entered for either input goes to entry_error, which offers a
		// restart through repeat.
		if (Primitive.ConvertToBoolean(calcid == 1)) {
			TextWindow.WriteLine("");
			TextWindow.Write("Enter Price: ");
			price = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(price == 0)) {
				entry_error();
			}
			TextWindow.Write("Enter Margin: ");
			margin = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(margin == 0)) {
				entry_error();
			}
			// Clears the three outputs left from any earlier calculation before they are
			// recomputed.
			profit = 0;
			markup = 0;
			cost = 0;
			// Example: price 200 and margin 25 give profit 200*0.25=50, cost 150 and markup
			// 50/150*100=33.33.
			profit = price*(margin/100);
			cost = price-profit;
			markup = profit/cost*100;
			display_values();
		} else if (Primitive.ConvertToBoolean(calcid == 2)) {
			TextWindow.WriteLine("");
			TextWindow.Write("Enter Price: ");
			price = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(price == 0)) {
				entry_error();
			}
			TextWindow.Write("Enter Profit: ");
			profit = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(profit == 0)) {
				entry_error();
			}
			margin = 0;
			markup = 0;
			cost = 0;
			// Example: price 200 and profit 50 give cost 150, markup 33.33 and margin 25.
			cost = price-profit;
			markup = profit/cost*100;
			margin = profit/price*100;
			display_values();
		} else if (Primitive.ConvertToBoolean(calcid == 3)) {
			TextWindow.WriteLine("");
			TextWindow.Write("Enter Price: ");
			price = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(price == 0)) {
				entry_error();
			}
			TextWindow.Write("Enter Markup: ");
			markup = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(markup == 0)) {
				entry_error();
			}
			profit = 0;
			margin = 0;
			cost = 0;
			// Price is cost plus markup on cost. Example: price 120 and markup 20 give cost
			// 120/1.2=100, profit 20 and margin 20/120*100=16.67.
			cost = price/(1+(markup/100));
			profit = cost*(markup/100);
			margin = profit/price*100;
			display_values();
		} else if (Primitive.ConvertToBoolean(calcid == 4)) {
			TextWindow.WriteLine("");
			TextWindow.Write("Enter Price: ");
			price = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(price == 0)) {
				entry_error();
			}
			TextWindow.Write("Enter Cost: ");
			cost = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(cost == 0)) {
				entry_error();
			}
			profit = 0;
			margin = 0;
			markup = 0;
			// Example: price 200 and cost 150 give profit 50, margin 25 and markup 33.33.
			profit = price-cost;
			margin = profit/price*100;
			markup = profit/cost*100;
			display_values();
		} else if (Primitive.ConvertToBoolean(calcid == 5)) {
			TextWindow.WriteLine("");
			TextWindow.Write("Enter Margin: ");
			margin = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(margin == 0)) {
				entry_error();
			}
			TextWindow.Write("Enter Profit: ");
			profit = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(profit == 0)) {
				entry_error();
			}
			price = 0;
			markup = 0;
			cost = 0;
			// Margin is profit over price. Example: margin 25 and profit 50 give price
			// 50/0.25=200, cost 150 and markup 33.33.
			price = profit/(margin/100);
			cost = price-profit;
			markup = profit/cost*100;
			display_values();
		} else if (Primitive.ConvertToBoolean(calcid == 6)) {
			TextWindow.WriteLine("");
			TextWindow.Write("Enter Margin: ");
			margin = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(margin == 0)) {
				entry_error();
			}
			TextWindow.Write("Enter Cost: ");
			cost = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(cost == 0)) {
				entry_error();
			}
			price = 0;
			profit = 0;
			markup = 0;
			// Profit over cost equals m/(1-m) when m is the margin fraction. Example: margin 25
			// and cost 150 give profit 150*(0.25/0.75)=50, price 200 and markup 33.33.
			profit = cost*(margin/100/(1-(margin/100)));
			price = cost+profit;
			markup = profit/cost*100;
			display_values();
		} else if (Primitive.ConvertToBoolean(calcid == 7)) {
			TextWindow.WriteLine("");
			TextWindow.Write("Enter Profit: ");
			profit = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(profit == 0)) {
				entry_error();
			}
			TextWindow.Write("Enter Markup: ");
			markup = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(markup == 0)) {
				entry_error();
			}
			price = 0;
			margin = 0;
			cost = 0;
			// Markup is profit over cost. Example: profit 20 and markup 20 give cost 20/0.2=100,
			// price 120 and margin 16.67.
			cost = profit/(markup/100);
			price = cost+profit;
			margin = profit/price*100;
			display_values();
		} else if (Primitive.ConvertToBoolean(calcid == 8)) {
			TextWindow.WriteLine("");
			TextWindow.Write("Enter Profit: ");
			profit = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(profit == 0)) {
				entry_error();
			}
			TextWindow.Write("Enter Cost: ");
			cost = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(cost == 0)) {
				entry_error();
			}
			price = 0;
			margin = 0;
			markup = 0;
			// Example: profit 50 and cost 150 give price 200, margin 25 and markup 33.33.
			price = cost+profit;
			margin = profit/price*100;
			markup = profit/cost*100;
			display_values();
		} else if (Primitive.ConvertToBoolean(calcid == 9)) {
			TextWindow.WriteLine("");
			TextWindow.Write("Enter Markup: ");
			markup = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(markup == 0)) {
				entry_error();
			}
			TextWindow.Write("Enter Cost: ");
			cost = TextWindow.ReadNumber();
			if (Primitive.ConvertToBoolean(cost == 0)) {
				entry_error();
			}
			price = 0;
			margin = 0;
			profit = 0;
			// Example: markup 20 and cost 100 give price 100+20=120, profit 20 and margin 16.67.
			price = cost+cost*(markup/100);
			profit = price-cost;
			margin = profit/price*100;
			display_values();
		} else {
			// A selection outside 1 to 9 first reports the error, which offers a restart through
			// repeat.
			entry_error();
			calculate_values();
		}
	}
	
	/// <summary>
	/// Display the calculated values.
	/// </summary>
	internal static void display_values()
	{
		TextWindow.WriteLine("");
		// Concatenating a Primitive number with text prints the value as it is stored, without
		// rounding, so a markup like 33.33 appears with all its digits.
		TextWindow.WriteLine(" Price($): "+price);
		TextWindow.WriteLine("Margin(%): "+margin);
		TextWindow.WriteLine("Profit($): "+profit);
		TextWindow.WriteLine("Markup(%): "+markup);
		TextWindow.WriteLine("  Cost($): "+cost);
		// Every finished calculation ends by asking whether to run another.
		repeat();
	}
	
	/// <summary>
	/// Gather input to determine user re-calculation intention.
	/// </summary>
	internal static void repeat()
	{
		TextWindow.WriteLine("");
		TextWindow.WriteLine("Enter 'yes' for another calculation.");
		TextWindow.Write("Press any other key to exit: ");
		newcalc = TextWindow.Read();
		// Any reply other than "yes", including an empty one, takes the else branch and ends the
		// program.
		if (Primitive.ConvertToBoolean(newcalc == "yes")) {
			TextWindow.Clear();
			// Clearing first leaves only the new menu on screen; the call nests inside the current
			// chain rather than returning to _Main.
			display_menu();
		} else {
			Program.End();
		}
	}
}
