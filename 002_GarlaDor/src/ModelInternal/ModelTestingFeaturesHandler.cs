/*
 * Lets test code run native testing commands, gated on the build type. DbOperation sends a command
 * and string parameters through the delegate proxy and reads back a string reply; in release
 * builds it returns an empty string without calling the native side.
 */
using System.Collections.Generic;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.ModelInternal
{
    public static class ModelTestingFeaturesHandler
    {
        public static string DbOperation(dotModelTestingFeaturesCommandEnum_e Command, IEnumerable<string> InputParameters)
        {
            dotModelTestingFeaturesHandler_t hd = new dotModelTestingFeaturesHandler_t();

            string OutputMessage = string.Empty;

            if (IsAvailable())
            {
                hd.Command = Command;
                hd.ClientId = dotClientId_t.GetClientId();

                StringList p = new StringList();
                foreach (string InputParameter in InputParameters)
                {
                    p.Add(InputParameter);
                }

                // Parameters are exported before the handler call and the reply is imported after
                // it; the handler struct itself carries only the command and the client id.
                ListExporter.ExportStringList(p);
                
                DelegateProxy.Delegate.ExportModelTestingFeaturesHandler(ref hd);
                StringList x = new StringList();
                ListExporter.ImportStringList(x);

                // Reply pieces are joined with no separator, so "ab" and "c" give "abc".
                OutputMessage = string.Join("", x.ToArray());
            }

            return OutputMessage;
        }

        public static bool IsAvailable()
        {
            // False when the build type is RELEASE, so the testing features stay out of shipped builds.
            return GarlaDorInfo.GetTsBuildType() != TsBuildTypes.RELEASE;
        }

        /// <summary>
        /// Calls the native side directly, without the IsAvailable check; pMin and pMax are filled
        /// by reference.
        /// </summary>
        public static bool GetPartExtrema(int PartId, ref dotPoint_t pMin, ref dotPoint_t pMax)
        {
            return DelegateProxy.Delegate.ExportGetPartExtrema(PartId, ref pMin, ref pMax);
        }
    }
}
