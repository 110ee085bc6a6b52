using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataApi.Collections;
using DataApi;

namespace SimpleTools.Validators
{
	public class Variabliser
	{
		private VariableCollection _vars;
		private VariableCollection _srcvars;
		private bool _showCodes;
		private bool hasMissingVars;
		private List<string> _usedvars = new List<string>();
		private List<string> _missingVars = new List<string>();
		// One generator for all draws: generators made back to back share a time seed.
		private static Random rnd = new Random();

		public Variabliser(VariableCollection Variables)
		{
			_vars = new VariableCollection();
			_srcvars = new VariableCollection();
			string value;
			VariableDef newref;

			// A leading '#' is dropped and any instruction is run once here, so a select or date
			// in a variable's value is fixed for the life of this instance. The unprocessed
			// originals are kept as clones.
			foreach (VariableDef currVar in Variables)
			{
				value = currVar.Value;
				if (value.StartsWith("#"))
				{
					value = value.Substring(1);
				}
				newref = new VariableDef(currVar.Name, ProcessInstruction(value));
				_vars.AddVariable(newref);
				_srcvars.Add(currVar.Clone());
			}
		}

		public bool ShowCodes
		{
			get { return _showCodes; }
			set { _showCodes = value; }
		}

		public string Substitute(string Source)
		{
			// Missing names are reset on every call, but used names build up across calls.
			MissingVariables.Clear();

			Regex lnkregex = new Regex("(href|src)=(\"|')((!)(.*))(\"|')");
			Regex regex = new Regex("{([a-zA-Z_: +(),#0-9.\\-]+)}");

			string text = lnkregex.Replace(Source, new MatchEvaluator(this.EvaluateLink));
			text = regex.Replace(text, new MatchEvaluator(this.EvaluateInstruction));

			return text;
		}

		private string EvaluateLink(Match m)
		{
			return m.ToString();
		}

		private string EvaluateInstruction(Match m)
		{
			// Only the first capture is read. A name starting with '#' is run as an instruction
			// each time it appears.
			string Name = m.Groups[1].Captures[0].Value;
			if (Name[0] == '#')
			{
				return ProcessInstruction(Name.Substring(1));
			}
			else
			{
				VariableDef currvar = _vars[Name];
				if (currvar != null)
				{
					if (!_usedvars.Contains(currvar.Name)) { _usedvars.Add(currvar.Name); }
					string rv;
					if (!ShowCodes)
					{
						rv = currvar.Value;
					}
					else
					{
						// With codes shown, a variable "x" with value "5" becomes "{x:5}".
						rv = ("{" + currvar.Name + ":" + currvar.Value + "}");
					}
					return rv;
				}
				else
				{
					RecordMissingVariable(Name);
					return "[***" + Name + " not found in Variable list***]";
				}
			}
		}

		public List<string> UsedVariables { get { return _usedvars; } }

		/// <summary>
		/// Matching is greedy, so for "select(a(b))" the name is "select" and the parameters run to
		/// the last ')', giving "a(b)". Text outside the match is kept as is.
		/// </summary>
		private string ProcessInstruction(string InstructionText)
		{
			//Create an object instruction(function) and a set of parameters (Might be expressions)
			Regex regex = new Regex("(\\w*)\\((.*)\\)");
			return regex.Replace(InstructionText, new MatchEvaluator(this.DetermineInstruction));
		}

		private string DetermineInstruction(Match m)
		{
			string InstructName = m.Groups[1].Value;
			string Parameters = m.Groups[2].Value;
			switch(InstructName.ToLower())
			{
				case "select":
					return Select(Parameters);
				case "date":
					return GetDate();
                case "rand":
                    return GetRandom(Parameters);
                case "include":
                    return Include(Parameters);
			}
			// The whole unmatched call text is recorded alongside missing variable names.
			RecordMissingVariable("Invalid Instruction: " + m.ToString());
			return "**Invalid Instruction**";
		}
        private string GetRandom(string Parameters)
        {
            // rand(min,max) gives a whole number from min to max, both included.
            string[] bounds = Parameters.Split(',');
            return rnd.Next(int.Parse(bounds[0]), int.Parse(bounds[1]) + 1).ToString();
        }

		private void RecordMissingVariable(string MissingVariableName)
		{
			// Each name is listed only once, however often it is missed.
			if (!_missingVars.Contains(MissingVariableName))
			{
				_missingVars.Add(MissingVariableName);
			}
			hasMissingVars = true;
		}

		public List<string> MissingVariables { get { return _missingVars; } }

		private string Select(string Options)
		{
			string[] seperators = { "\",\"" };
			// The options are split on the three-character sequence quote, comma, quote; the
			// quotes that open the first option and close the last are trimmed off.
			string[] seglist = Options.Split(seperators,StringSplitOptions.None);
			int selected = rnd.Next(seglist.Length);
			return seglist[selected].Trim('"');
		}

        private string Include(string Parameter)
        {
            // The parameter is run through the full substitution again, placeholders included.
            // That clears the missing names, so those recorded so far are put back.
            List<string> missing = new List<string>(MissingVariables);
            string text = Substitute(Parameter);
            missing.ForEach(RecordMissingVariable);
            return "INCLUDED FILE: " + text;
        }

		private string GetDate()
		{
			return DateTime.Now.ToString();
		}
	}
}
