/*
 * Describes the Citibank XML V3 payment layout for Great Britain and the United States through the
 * ILayoutDePagamento members, so generic payment code can find it by layout code, bank code or
 * country. Each list and dictionary is built fresh on every access, so a caller that changes a
 * returned collection affects no other caller. The layout is marked as serving both sending and
 * return files.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.CitiUS_CitiUK.CitibankXml
{
    public class CitiBankReinoUnidoXmlLayout : ILayoutDePagamento
    {
        public string CodigoDoLayout
        {
            get
            {
                // Cada banco pode ter perfis de Arquivos de acordo com o layout de entrada do arquivo então
                // é preciso definir um layout como Padrão.
                return "US_UK_XMLV3";
            }
        }

        public string DescricaoDoLayout
        {
            get { return "Citibank Xml V3"; }
        }

        /// <summary>
        /// Two bank codes share this one layout; the list is created again on each access.
        /// </summary>
        public List<string> CodigosDeBanco
        {
            get
            {
                // Códigos DDDB válidos
                return new List<string> { "499", "388" };
            }
        }

        public List<string> Paises
        {
            get { return new List<string> { "GB", "US" }; }
        }

        /// <summary>
        /// The generic enum value is turned into an int with the To&lt;int&gt; extension, because
        /// the interface exposes a plain number rather than the enum type.
        /// </summary>
        public int TipoLayout
        {
            get { return EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>(); }
        }

        /// <summary>
        /// Maps 16 four-letter purpose codes to English descriptions; lookups go by code, and a
        /// duplicate key added to this initializer would throw when the method runs.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            var dic = new Dictionary<string, string>()
                          {
                              { "CACC", "Current" },
                              { "CASH", "Cash Payment" },
                              { "CHAR", "Charges" },
                              { "CISH", "CashIncome" },
                              { "COMM", "Commission" },
                              { "LOAN", "Loan" },
                              { "MGLD", "Marginal Lending" },
                              { "MOMA", "Money Market" },
                              { "NREX", "Non Resident External" },
                              { "ODFT", "Overdraft" },
                              { "ONDP", "Over Night Deposit" },
                              { "SACC", "Settlement" },
                              { "SLRY", "Salary" },
                              { "SVGS", "Savings" },
                              { "TAXE", "Tax" },
                              { "TRAS", "Cash Trading" },
                          };

            return dic;
        }

        /// <summary>
        /// Indica se o banco permite o envio de ordens de pagamento via PIX.
        /// </summary>
        public bool PixImplementado { get { return false; } }

        /// <summary>
        /// Only the default occurrence "00" is defined, so any other return code is not found in
        /// this dictionary.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            var ocorrencias = new Dictionary<string, string>() 
            { { "00", "Ocorrência Padrão" }};

            return ocorrencias;
        }

        /// <summary>
        /// Keys must match those of ObterOcorrencias; "00" maps to SituacaoDaOcorrenciaEnum.Nenhuma
        /// as an int.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            Dictionary<string, int> listaDeTratamento =
                new Dictionary<string, int>()
                    {
                        { "00", SituacaoDaOcorrenciaEnum.Nenhuma.To<int>() },
                    };

            return listaDeTratamento;
        }
    }
}
