// Example host: does the spreadsheet add-in's part and no more. It creates the connector, fills
// _variables from key=value arguments, sets pro mode, then opens a wizard or runs a query and
// prints what comes back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

static class Program
{
    const string Usage = "usage: Host.exe wizard|run accounts|contacts|campaigns|other [--pro] [key=value ...]";

    [STAThread]
    static int Main(string[] args)
    {
        string[] parts = { "accounts", "contacts", "campaigns", "other" };
        if (args.Length < 2 || (args[0] != "wizard" && args[0] != "run") || !parts.Contains(args[1]))
        {
            Console.Error.WriteLine(Usage);
            return 2;
        }
        cyraRa.cyraRa connector = new cyraRa.cyraRa();
        Dictionary<string, object> variables = new Dictionary<string, object>();
        bool pro = false;
        foreach (string arg in args.Skip(2))
        {
            int eq = arg.IndexOf('=');
            if (arg == "--pro")
                pro = true;
            else if (eq <= 0)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            else
                AddVariable(variables, arg.Substring(0, eq), arg.Substring(eq + 1));
        }
        connector._variables = variables;
        connector.SetProMode(pro);

        if (args[0] == "wizard")
        {
            List<string> function = new List<string>();
            object lines = args[1] == "accounts" ? connector.RunWizardAccounts(function)
                : args[1] == "contacts" ? connector.RunWizardContacts(function)
                : args[1] == "campaigns" ? connector.RunWizardCampaigns(function)
                : connector.RunWizardOther(function);
            if (lines == null)
                Console.WriteLine("The wizard returned no lines.");
            else
                foreach (object line in (IEnumerable)lines)
                    Console.WriteLine(line);
            return 0;
        }

        object table = args[1] == "accounts" ? connector.RunFunctionAccounts(null)
            : args[1] == "contacts" ? connector.RunFunctionContacts(null)
            : args[1] == "campaigns" ? connector.RunFunctionCampaigns(null)
            : connector.RunFunctionOther(null);
        PrintTable(table);
        return 0;
    }

    /// <summary>
    /// A key given twice becomes a list of its values.
    /// </summary>
    static void AddVariable(Dictionary<string, object> variables, string key, string value)
    {
        if (!variables.TryGetValue(key, out object old))
            variables[key] = value;
        else if (old is List<string> list)
            list.Add(value);
        else
            variables[key] = new List<string> { (string)old, value };
    }

    /// <summary>
    /// Prints a table in the layout of aeTable.objects(): [0] column types, [1] captions, [2] text,
    /// [3] number and [4] date columns, each keyed by column index. Captions first, then a line a row.
    /// </summary>
    static void PrintTable(object result)
    {
        if (!(result is object[] table))
        {
            Console.WriteLine("No table came back (" + (result == null ? "null" : result.GetType().Name) + ").");
            return;
        }
        Dictionary<int, int> types = (Dictionary<int, int>)table[0];
        Dictionary<int, string> captions = (Dictionary<int, string>)table[1];
        Dictionary<int, IList> columns = new Dictionary<int, IList>();
        foreach (int i in types.Keys)
        {
            IDictionary store = (IDictionary)table[types[i] + 1];
            if (types[i] > 0 && store.Contains(i))
                columns[i] = (IList)store[i];
        }
        int columnCount = captions.Count;
        int rows = columns.Values.Select(c => c.Count).DefaultIfEmpty(0).Max();
        Console.WriteLine(string.Join("\t", Enumerable.Range(0, columnCount).Select(i => captions[i])));
        for (int r = 0; r < rows; r++)
            Console.WriteLine(string.Join("\t", Enumerable.Range(0, columnCount).Select(i =>
                columns.ContainsKey(i) && r < columns[i].Count ? Convert.ToString(columns[i][r]) : "")));
    }
}
