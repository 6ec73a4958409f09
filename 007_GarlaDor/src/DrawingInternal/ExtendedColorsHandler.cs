/*
 * Passes colour data to the drawing backend through a shared integer list plus a command struct.
 * Each method first exports its inputs with ListExporter, then calls ExportExtendedColorsHandler
 * with a struct holding the command and the current client id. The get methods read the reply back
 * with ImportIntList afterwards. Colours travel as flat pairs of index then value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.Drawing;

namespace GarlaDor.DrawingInternal
{
    public enum ExtendedColorsCommandEnum
    {
        ExtendedColors_SetColors,
        ExtendedColors_GetColors
    }

    /// <summary>
    /// Sequential layout keeps the field order fixed when the struct is passed by reference to the
    /// delegate.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [Serializable]
    public struct dotGrExtendedColorsHandler_t
    {
        public ExtendedColorsCommandEnum Command;
        public dotClientId_t ClientId;
    }

    public static class ExtendedColorsHandler
    {
        public static void SetColors(Dictionary<int, int> colorMap)
        {
            var commandEnum = ExtendedColorsCommandEnum.ExtendedColors_SetColors;
            var action = new dotGrExtendedColorsHandler_t
            {
                Command = commandEnum,
                ClientId = dotClientId_t.GetClientId()
            };

            var colorTable = new IntList();
            // Flattens each entry into two ints, key then value, so {3:10, 5:20} is sent as [3,
            // 10, 5, 20]; a null map throws before anything is exported.
            foreach (var color in colorMap ?? throw new ArgumentNullException(nameof(colorMap)))
            {
                colorTable.Add(color.Key);
                colorTable.Add(color.Value);
            }

            ListExporter.ExportIntList(colorTable);
            DelegateProxy.Delegate.ExportExtendedColorsHandler(ref action);
        }

        public static Dictionary<int, int> GetColors(IList<int> colorIndexList)
        {
            var commandEnum = ExtendedColorsCommandEnum.ExtendedColors_GetColors;
            var action = new dotGrExtendedColorsHandler_t
            {
                Command = commandEnum,
                ClientId = dotClientId_t.GetClientId()
            };

            var colorIndices = new IntList();
            foreach (var colorIndex in colorIndexList ?? throw new ArgumentNullException(nameof(colorIndexList)))
            {
                colorIndices.Add(colorIndex);
            }

            ListExporter.ExportIntList(colorIndices);
            DelegateProxy.Delegate.ExportExtendedColorsHandler(ref action);

            var list = new IntList();
            ListExporter.ImportIntList(list);

            var asArray = list.ToArray().ToList();

            // Positions 0, 2, 4… are taken as keys and positions 1, 3, 5… as values, so [3, 10, 5,
            // 20] yields {3:10, 5:20}; Zip drops an unpaired last item.
            var odds = asArray.Where((x, i) => i % 2 == 0);
            var evens = asArray.Where((x, i) => i % 2 == 1);
            var result = odds.Zip(evens, (key, value) => new { key, value });

            // A repeated key in the reply makes ToDictionary throw.
            return result.ToDictionary(x => x.key, x => x.value);
        }

        public static int GetColor(int colorIndex)
        {
            var commandEnum = ExtendedColorsCommandEnum.ExtendedColors_GetColors;
            var action = new dotGrExtendedColorsHandler_t
            {
                Command = commandEnum,
                ClientId = dotClientId_t.GetClientId()
            };

            ListExporter.ExportIntList(new IntList { colorIndex });
            DelegateProxy.Delegate.ExportExtendedColorsHandler(ref action);

            var list = new IntList();
            ListExporter.ImportIntList(list);

            // The reply must be exactly one pair, index then colour, and the colour is the second
            // item.
            if (list.Count != 2)
            {
                throw new Exception("Could not get extended color with index " + colorIndex);
            }

            return list[1];
        }
    }
}
