/*
 * Collects typed columns into named sheets held in the shared _aesheets map, then reads one sheet
 * back as text built from its caption-named text columns. The three Add*Column methods create a
 * sheet's aeTable on first use and append a column to it. Columns must be added before
 * getContactsJsonFromTable is called; for an unknown sheet it returns an empty builder. The
 * builder reads only the first row and assembles up to three sections, each made of numbered
 * groups of fields whose captions follow a prefix-plus-name pattern.
 */
namespace cyraRa
{
    using SecurityBootstrap;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;

    public partial class cyraRa
    {
        /// <summary>
        /// Adds a text column to the named sheet, creating an empty aeTable for that name first if
        /// none exists, so repeated calls with the same sheetName keep appending to the same table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSheetTextColumn(string sheetName, string caption, string[] array)
        {
            aeTable table;
            if (!this._aesheets.ContainsKey(sheetName))
            {
                table = new aeTable();
                this._aesheets.Add(sheetName, table);
            }
            // The table is read back from the map on both paths, so a newly created table and an
            // existing one reach the same addColumn call.
            table = this._aesheets[sheetName];
            table.addColumn(array, caption);
        }

        /// <summary>
        /// Same lookup-or-create flow as AddSheetTextColumn, but for nullable numbers; because the
        /// sheet map is shared, text, numeric and date columns can be mixed within one sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSheetNumericColumn(string sheetName, string caption, double?[] array)
        {
            aeTable table;
            if (!this._aesheets.ContainsKey(sheetName))
            {
                table = new aeTable();
                this._aesheets.Add(sheetName, table);
            }
            table = this._aesheets[sheetName];
            table.addColumn(array, caption);
        }

        /// <summary>
        /// Date variant of the same lookup-or-create step; the nullable array is handed to
        /// addColumn as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSheetDateColumn(string sheetName, string caption, DateTime?[] array)
        {
            aeTable table;
            if (!this._aesheets.ContainsKey(sheetName))
            {
                table = new aeTable();
                this._aesheets.Add(sheetName, table);
            }
            table = this._aesheets[sheetName];
            table.addColumn(array, caption);
        }

        /// <summary>
        /// Builds text from a single sheet: an opening string, up to three sections, and a closing
        /// string, or an empty builder when the sheet name is not in the map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StringBuilder getContactsJsonFromTable(string sheetName)
        {
            StringBuilder builder = new StringBuilder();
            if (!this._aesheets.ContainsKey(sheetName))
            {
                return builder;
            }
            aeTable table = this._aesheets[sheetName];
            Dictionary<string, int> columnsByCaption = new Dictionary<string, int>();
            // Inverts the caption map so columns can be found by caption. If two columns share a
            // caption, the first one is used.
            foreach (int columnIndex in table._columnCaptions.Keys)
            {
                if (!columnsByCaption.ContainsKey(table._columnCaptions[columnIndex]))
                    columnsByCaption.Add(table._columnCaptions[columnIndex], columnIndex);
            }
            // Only the first row is read; every field value below comes from index 0 of its
            // column, so indexing an empty column would throw.
            int row = 0;
            builder.Append(StartupGuard.LoadEncryptedString(68258));

            StringBuilder firstGroups = new StringBuilder();
            // Each section has its own prefix; a column belongs to the section when its caption is
            // the prefix, then a loaded joining string, then the field name.
            string firstPrefix = StartupGuard.LoadEncryptedString(68264);
            string firstSuffix = "";
            // Up to 100 numbered groups are tried per section; group 0 uses field names with no
            // suffix, and the loop stops at the first group that yields no fields, so a gap in
            // numbering ends the section.
            for (int groupIndex = 0; groupIndex < 100; groupIndex++)
            {
                if (groupIndex > 0)
                {
                    // From group 1 on, the suffix is a loaded string followed by the number; for
                    // example, group 3 looks for the field name plus that string plus "3". The
                    // suffix is replaced on each pass, never accumulated.
                    firstSuffix = StartupGuard.LoadEncryptedString(68286) + groupIndex.ToString();
                }
                StringBuilder fields = new StringBuilder();
                string[] fieldNames = new string[0];
                for (int nameIndex = 0; nameIndex < fieldNames.Length; nameIndex++)
                {
                    string fieldName = fieldNames[nameIndex] + firstSuffix;
                    // A field whose caption is absent is skipped rather than treated as an error,
                    // so a group can be partial.
                    if (!columnsByCaption.ContainsKey(firstPrefix + StartupGuard.LoadEncryptedString(68292) + fieldName))
                    {
                        continue;
                    }
                    int column = columnsByCaption[firstPrefix + StartupGuard.LoadEncryptedString(68298) + fieldName];
                    // Only text columns contribute: a numeric or date column with a matching
                    // caption is ignored, and _textArrays is indexed only after this check passes.
                    if (table._columnTypes[column] != (int)ArrayDataType.aeTEXT)
                    {
                        continue;
                    }
                    // The separator goes before every field except the first in a group, so no
                    // trailing separator is left.
                    if (fields.Length > 0)
                    {
                        fields.Append(StartupGuard.LoadEncryptedString(68304));
                    }
                    fields.Append(StartupGuard.LoadEncryptedString(68310)).Append(fieldName).Append(StartupGuard.LoadEncryptedString(68316));
                    fields.Append(StartupGuard.LoadEncryptedString(68322));
                    // The cell value is appended as stored, between two loaded strings, with no
                    // conversion.
                    fields.Append(StartupGuard.LoadEncryptedString(68328)).Append(table._textArrays[column][row]).Append(StartupGuard.LoadEncryptedString(68334));
                }
                // An empty group ends the loop, so later numbered groups are never checked even if
                // their columns exist.
                if (fields.Length == 0)
                {
                    break;
                }
                // Groups after the first are preceded by a separator, mirroring the per-field rule
                // one level down.
                if (groupIndex > 0)
                {
                    firstGroups.Append(StartupGuard.LoadEncryptedString(68340));
                }
                firstGroups.Append(StartupGuard.LoadEncryptedString(68346)).Append(fields);
                firstGroups.Append(StartupGuard.LoadEncryptedString(68352));
            }
            // A section is written only if at least one group produced fields; otherwise the
            // builder is left untouched.
            if (firstGroups.Length > 0)
            {
                // A separator is added only when the builder already holds content.
                if (builder.Length > 0)
                {
                    builder.Append(StartupGuard.LoadEncryptedString(68358));
                }
                // The section opens with its prefix placed between loaded strings, followed by its
                // groups and a closing string.
                builder.Append(StartupGuard.LoadEncryptedString(68364)).Append(firstPrefix).Append(StartupGuard.LoadEncryptedString(68370));
                builder.Append(StartupGuard.LoadEncryptedString(68376));
                builder.Append(firstGroups).Append(StartupGuard.LoadEncryptedString(68386));
            }

            // Second section: the same group-and-field scan as the first, with its own prefix,
            // suffix string and separators.
            StringBuilder secondGroups = new StringBuilder();
            string secondPrefix = StartupGuard.LoadEncryptedString(68392);
            string secondSuffix = "";
            for (int groupIndex = 0; groupIndex < 100; groupIndex++)
            {
                if (groupIndex > 0)
                {
                    // The suffix rule repeats here with this section's own loaded string, so group
                    // numbering is counted per section.
                    secondSuffix = StartupGuard.LoadEncryptedString(68422) + groupIndex.ToString();
                }
                StringBuilder fields = new StringBuilder();
                string[] fieldNames = new string[0];
                for (int nameIndex = 0; nameIndex < fieldNames.Length; nameIndex++)
                {
                    string fieldName = fieldNames[nameIndex] + secondSuffix;
                    if (!columnsByCaption.ContainsKey(secondPrefix + StartupGuard.LoadEncryptedString(68428) + fieldName))
                    {
                        continue;
                    }
                    int column = columnsByCaption[secondPrefix + StartupGuard.LoadEncryptedString(68434) + fieldName];
                    if (table._columnTypes[column] != (int)ArrayDataType.aeTEXT)
                    {
                        continue;
                    }
                    if (fields.Length > 0)
                    {
                        fields.Append(StartupGuard.LoadEncryptedString(68440));
                    }
                    fields.Append(StartupGuard.LoadEncryptedString(68446)).Append(fieldName).Append(StartupGuard.LoadEncryptedString(68452));
                    fields.Append(StartupGuard.LoadEncryptedString(68458));
                    fields.Append(StartupGuard.LoadEncryptedString(68464)).Append(table._textArrays[column][row]).Append(StartupGuard.LoadEncryptedString(68470));
                }
                if (fields.Length == 0)
                {
                    break;
                }
                if (groupIndex > 0)
                {
                    secondGroups.Append(StartupGuard.LoadEncryptedString(68476));
                }
                secondGroups.Append(StartupGuard.LoadEncryptedString(68482)).Append(fields);
                secondGroups.Append(StartupGuard.LoadEncryptedString(68488));
            }
            if (secondGroups.Length > 0)
            {
                if (builder.Length > 0)
                {
                    builder.Append(StartupGuard.LoadEncryptedString(68494));
                }
                builder.Append(StartupGuard.LoadEncryptedString(68500)).Append(secondPrefix).Append(StartupGuard.LoadEncryptedString(68506));
                builder.Append(StartupGuard.LoadEncryptedString(68512));
                builder.Append(secondGroups).Append(StartupGuard.LoadEncryptedString(68522));
            }

            // Third section, built the same way; sections always appear in this fixed order in the
            // output.
            StringBuilder thirdGroups = new StringBuilder();
            string thirdPrefix = StartupGuard.LoadEncryptedString(68528);
            string thirdSuffix = "";
            for (int groupIndex = 0; groupIndex < 100; groupIndex++)
            {
                if (groupIndex > 0)
                {
                    thirdSuffix = StartupGuard.LoadEncryptedString(68562) + groupIndex.ToString();
                }
                StringBuilder fields = new StringBuilder();
                string[] fieldNames = new string[0];
                for (int nameIndex = 0; nameIndex < fieldNames.Length; nameIndex++)
                {
                    string fieldName = fieldNames[nameIndex] + thirdSuffix;
                    if (!columnsByCaption.ContainsKey(thirdPrefix + StartupGuard.LoadEncryptedString(68568) + fieldName))
                    {
                        continue;
                    }
                    int column = columnsByCaption[thirdPrefix + StartupGuard.LoadEncryptedString(68574) + fieldName];
                    if (table._columnTypes[column] != (int)ArrayDataType.aeTEXT)
                    {
                        continue;
                    }
                    if (fields.Length > 0)
                    {
                        fields.Append(StartupGuard.LoadEncryptedString(68580));
                    }
                    fields.Append(StartupGuard.LoadEncryptedString(68586)).Append(fieldName).Append(StartupGuard.LoadEncryptedString(68592));
                    fields.Append(StartupGuard.LoadEncryptedString(68598));
                    fields.Append(StartupGuard.LoadEncryptedString(68604)).Append(table._textArrays[column][row]).Append(StartupGuard.LoadEncryptedString(68610));
                }
                if (fields.Length == 0)
                {
                    break;
                }
                if (groupIndex > 0)
                {
                    thirdGroups.Append(StartupGuard.LoadEncryptedString(68616));
                }
                thirdGroups.Append(StartupGuard.LoadEncryptedString(68622)).Append(fields);
                thirdGroups.Append(StartupGuard.LoadEncryptedString(68628));
            }
            // As with the earlier sections, nothing is written here when no group matched.
            if (thirdGroups.Length > 0)
            {
                if (builder.Length > 0)
                {
                    builder.Append(StartupGuard.LoadEncryptedString(68634));
                }
                builder.Append(StartupGuard.LoadEncryptedString(68640)).Append(thirdPrefix).Append(StartupGuard.LoadEncryptedString(68646));
                builder.Append(StartupGuard.LoadEncryptedString(68652));
                builder.Append(thirdGroups).Append(StartupGuard.LoadEncryptedString(68662));
            }

            // The closing string is appended whether or not any section was written, so a sheet
            // with no matching text columns yields just the opening and closing strings.
            builder.Append(StartupGuard.LoadEncryptedString(68668));
            return builder;
        }
    }
}
