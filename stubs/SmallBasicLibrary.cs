// Stand-in for the Small Basic runtime library, which no registry here serves.
// Written from what src/SBPriceCalc/Console/SBPriceCalcConsole.cs calls, with only those members;
// TextWindow works on the process's console.
using System;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
	/// <summary>
	/// A Small Basic value: a number or text. Its == gives a Primitive, so it has no Equals of its own.
	/// </summary>
#pragma warning disable CS0660, CS0661
	public struct Primitive
	{
		readonly string text;
		
		Primitive(string text)
		{
			this.text = text;
		}
		
		public static implicit operator Primitive(int number)
		{
			return FromNumber(number);
		}
		
		public static implicit operator Primitive(string text)
		{
			return new Primitive(text);
		}
		
		internal static Primitive FromNumber(decimal number)
		{
			return new Primitive(number.ToString("0.############################", CultureInfo.InvariantCulture));
		}
		
		bool IsNumber(out decimal number)
		{
			return decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		}
		
		internal decimal ToNumber()
		{
			decimal number;
			return IsNumber(out number) ? number : 0;
		}
		
		public static Primitive operator +(Primitive left, Primitive right)
		{
			decimal a, b;
			if (left.IsNumber(out a) && right.IsNumber(out b)) {
				return FromNumber(a+b);
			}
			return new Primitive(left.ToString()+right.ToString());
		}
		
		public static Primitive operator -(Primitive left, Primitive right)
		{
			return FromNumber(left.ToNumber()-right.ToNumber());
		}
		
		public static Primitive operator *(Primitive left, Primitive right)
		{
			return FromNumber(left.ToNumber()*right.ToNumber());
		}
		
		/// <summary>
		/// Small Basic has no errors: a division by zero gives 0.
		/// </summary>
		public static Primitive operator /(Primitive left, Primitive right)
		{
			decimal divisor = right.ToNumber();
			return FromNumber(divisor == 0 ? 0 : left.ToNumber()/divisor);
		}
		
		public static Primitive operator ==(Primitive left, Primitive right)
		{
			decimal a, b;
			bool equal = left.IsNumber(out a) && right.IsNumber(out b) ? a == b : left.ToString() == right.ToString();
			return equal ? "True" : "False";
		}
		
		public static Primitive operator !=(Primitive left, Primitive right)
		{
			return ConvertToBoolean(left == right) ? "False" : "True";
		}
		
		public static bool ConvertToBoolean(Primitive value)
		{
			return value.ToString() == "True";
		}
		
		public override string ToString()
		{
			return text ?? "";
		}
	}
	
	public static class TextWindow
	{
		static bool visible;
		
		public static Primitive ForegroundColor
		{
			// Enum.Parse throws on a name that is no ConsoleColor, and ignores case.
			set { Console.ForegroundColor = Enum.Parse<ConsoleColor>(value.ToString(), true); }
		}
		
		public static Primitive Title
		{
			set { Console.Title = value.ToString(); }
		}
		
		public static void Show()
		{
			// Unlike Small Basic, Show opens no window here; it only sets the flag PauseIfVisible
			// reads.
			visible = true;
		}
		
		public static void Write(Primitive data)
		{
			Console.Write(data);
		}
		
		public static void WriteLine(Primitive data)
		{
			Console.WriteLine(data);
		}
		
		public static Primitive Read()
		{
			return Console.ReadLine();
		}
		
		/// <summary>
		/// A line read as a number; a blank line or one that is not a number gives 0.
		/// </summary>
		public static Primitive ReadNumber()
		{
			Primitive line = Console.ReadLine();
			return Primitive.FromNumber(line.ToNumber());
		}
		
		public static void Clear()
		{
			Console.Clear();
		}
		
		public static void PauseIfVisible()
		{
			if (visible) {
				Console.ReadKey(true);
			}
		}
	}
	
	public static class Program
	{
		/// <summary>
		/// Ends the program at once: nothing after this call runs.
		/// The terminal gets its own colours back, as a Small Basic window would close.
		/// </summary>
		public static void End()
		{
			Console.ResetColor();
			Environment.Exit(0);
		}
	}
}

namespace Microsoft.SmallBasic.Library.Internal
{
	public static class SmallBasicApplication
	{
		public static void BeginProgram()
		{
		}
		
		public static void EndProgram()
		{
		}
	}
}
