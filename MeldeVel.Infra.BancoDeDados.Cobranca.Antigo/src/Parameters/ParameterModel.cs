/*
 * Supplies the fixed list of fiscal document models as a domain table keyed by ParameterModelEnum.
 * The constructor hooks a handler on the base class's before-load event, and that handler builds
 * the seed list in InicialValues, with one ParameterModel per entry pairing an enum member with a
 * display label. The base TableAdapterDomain class raises the event and uses the list; this class
 * only supplies the rows. Parameter keeps the chosen model as an int in ModelID and reads it back
 * through its ParameterModelEnum property, so the two sides share the enum's numeric values.
 */
using Obberel.DI;
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Parameters
{
    /// <summary>
    /// Domain table that lists the fiscal document models; the IDs come from ParameterModelEnum and
    /// are what Parameter.ModelID stores.
    /// </summary>
    public class ParameterModel : TableAdapterDomain<ParameterModelEnum>
    {
        /// <summary>
        /// Keeps the table name in the same nested-struct form as the other adapters in this
        /// namespace, so callers reach it as ParameterModel.Definition.TableName.
        /// </summary>
        public struct Definition
        {
            /// <summary>
            /// Table name with the shared prefix.
            /// </summary>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ParameterModel");
        }

        /// <summary>
        /// Passes only the prefixed table name to the domain base and sets no fields itself. Each
        /// seed row built in the handler is also a ParameterModel, so this constructor runs once
        /// for every seed as well, and each of those instances subscribes its own handler.
        /// </summary>
        public ParameterModel() : base(Definition.TableName)
        {
            // The seed list is built just before the values are loaded, so the rows are there to
            // be written at that point.
            this.OnBeforeLoadValues += ParameterModel_OnBeforeLoadValues;
        }

        /// <summary>
        /// Assigns a fresh list on every raise instead of appending to the old one, so raising the
        /// event again still yields the same 54 entries, labelled 0 through 53, rather than a
        /// doubled set. An enum member that is missing from this list has no row here even though
        /// Parameter can still store and cast its number. Each row sets ID from an enum member and
        /// Description from a literal label.
        /// </summary>
        private void ParameterModel_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e)
        {
            // Each entry pairs an enum member with its label. The list runs in the text order of
            // the labels, so "10" comes right after "1" and "2" after "19"; a new model should go
            // in the same order. The leading number in each label is display text only and is not
            // the stored ID, since the stored ID is whatever value the enum member has.
            InicialValues = new List<TableAdapter>()
            {
                new ParameterModel(){ ID = ParameterModelEnum.None, Description = "0 - Não Definido" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo1, Description = "1 - Modelo 1" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo11, Description = "10 - Modelo 11" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo13, Description = "11 - Modelo 13" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo14, Description = "12 - Modelo 14" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo15, Description = "13 - Modelo 15" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo16, Description = "14 - Modelo 16" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo17, Description = "15 - Modelo 17" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo18, Description = "16 - Modelo 18" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo20, Description = "17 - Modelo 20" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo21, Description = "18 - Modelo 21" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo22, Description = "19 - Modelo 22" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo1A, Description = "2 - Modelo 1-A" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo25, Description = "20 - Modelo 25" },
                new ParameterModel(){ ID = ParameterModelEnum.NotaFiscaldeServicos, Description = "21 - Nota Fiscal de Serviços" },
                new ParameterModel(){ ID = ParameterModelEnum.Nffs, Description = "22 - NFFS" },
                new ParameterModel(){ ID = ParameterModelEnum.Rpa, Description = "23 - RPA" },
                new ParameterModel(){ ID = ParameterModelEnum.Cf, Description = "24 - CF" },
                new ParameterModel(){ ID = ParameterModelEnum.Nfss, Description = "25 - NFSS" },
                new ParameterModel(){ ID = ParameterModelEnum.R, Description = "26 - R" },
                new ParameterModel(){ ID = ParameterModelEnum.Extr, Description = "27 - EXTR" },
                new ParameterModel(){ ID = ParameterModelEnum.Fat, Description = "28 - FAT" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo1F, Description = "29 - Modelo 1F" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo2, Description = "3 - Modelo 2" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo1AF, Description = "30 - Modelo 1AF" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo4F, Description = "31 - Modelo 4F" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo7F, Description = "32 - Modelo 7F" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo9, Description = "33 - Modelo 9" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo21F, Description = "34 - Modelo 21F" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo22F, Description = "35 - Modelo 22F" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo24, Description = "36 - Modelo 24" },
                new ParameterModel(){ ID = ParameterModelEnum.Outra, Description = "37 - Outra" },
                new ParameterModel(){ ID = ParameterModelEnum.Nada, Description = "38 - Nada" },
                new ParameterModel(){ ID = ParameterModelEnum.NFe, Description = "39 - NFe" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo2A, Description = "4 - Modelo 2-A" },
                new ParameterModel(){ ID = ParameterModelEnum.Mista, Description = "40 - Mista" },
                new ParameterModel(){ ID = ParameterModelEnum.Fora, Description = "41 - Fora" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo26, Description = "42 - Modelo 26" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo27, Description = "43 - Modelo 27" },
                new ParameterModel(){ ID = ParameterModelEnum.ModeloCte, Description = "44 - Modelo CT-e" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo57, Description = "45 - Modelo 57" },
                new ParameterModel(){ ID = ParameterModelEnum.NFSe, Description = "46 - NFS-e" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo1B, Description = "47 - Modelo 1B" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo2E, Description = "48 - Modelo 2E" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo8B, Description = "49 - Modelo 8B" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo4, Description = "5 - Modelo 4" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo23, Description = "50 - Modelo 23" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo28, Description = "51 - Modelo 28" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo29, Description = "52 - Modelo 29" },
                new ParameterModel(){ ID = ParameterModelEnum.ModeloD1, Description = "53 - Modelo D-1" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo6, Description = "6 - Modelo 6" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo7, Description = "7 - Modelo 7" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo8, Description = "8 - Modelo 8" },
                new ParameterModel(){ ID = ParameterModelEnum.Modelo10, Description = "9 - Modelo 10" },
            };
        }
    }
}
