/*
 * Describes the OFX statement layout: a fixed layout code, a description, the accepted bank codes,
 * the country BR and the statement layout type as an int. Its two tables share the same OFX
 * transaction-type keys. One gives a Portuguese label and the other a debit or credit direction,
 * which the OFX reader uses to classify each transaction.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.PadraoOfx
{
    public class ExtratoPadraoOfxLayout : ILayoutDeExtrato
    {
        public string CodigoDoLayout
        {
            get { return "9999_OFX"; }
        }

        public string DescricaoDoLayout
        {
            get { return "Extrato Padrão OFX"; }
        }

        /// <summary>
        /// Each read builds a new list, so a caller that edits it changes only its own copy.
        /// </summary>
        public List<string> CodigosDeBanco
        {
            get
            {
                return new List<string>()
                {
                    "655", "218","341","10003","237","756","001","077", "208", "422", "133","033", "274"
                };
            }
        }

        public List<string> Paises
        {
            get
            {
                return new List<string>()
                {
                    "BR"  
                };
            }
        }

        public int TipoLayout
        {
            get { return EnumTipoLayoutGenerico.LayoutExtrato.To<int>(); }
        }
        
        #region | Tabelas |

        /// <summary>
        /// Catalogo das categorias e descrições do extrato OFX 
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterCategorias() 
        {
            // Keys are the exact upper-case OFX TRNTYPE values, and the default dictionary
            // comparer is case-sensitive, so "debit" would find nothing.
            Dictionary<string, string> categorias = new Dictionary<string, string>
            {
                { "DEBIT", "Debito" },
                {"PAYMENT", "Pagamento" },
                { "CREDIT", "Credito" },
                { "FEE", "Taxa" },
                { "DSLIP", "Cheques" },
                { "DEP", "Deposito" },
                { "XFER", "Transferencia" },
                { "OTHER", "Outros" }
            };
            return categorias;
        }

        /// <summary>
        /// Catalogo das categorias e sua situação de débito ou crédito
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, int> ObterSituacaoDasCategorias()
        {
            // Must hold the same keys as ObterCategorias. XFER maps to debit and OTHER to
            // NaoInformado, though the reader replaces the XFER direction with the amount's sign
            // for bank 001.
            Dictionary<string, int> categorias = new Dictionary<string, int>()
            {
                { "DEBIT", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                {"PAYMENT", ExtratoTipoDebitoCreditoEnum.Debito.To<int>()},
                {"CREDIT", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                {"FEE", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "DSLIP", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "DEP", ExtratoTipoDebitoCreditoEnum.Credito.To<int>() },
                { "XFER", ExtratoTipoDebitoCreditoEnum.Debito.To<int>() },
                { "OTHER", ExtratoTipoDebitoCreditoEnum.NaoInformado.To<int>() }
            };
            return categorias;
        }
        
        #endregion
    }
}
