/*
 * Supplies the fixed lookup tables for the operator keyed "021" by overriding the
 * TabelasOperadoraCartao methods, one per catalogue: card brands, products, capture methods,
 * adjustment reasons and types, the reason-to-type relation, transaction types, credit statuses
 * and the operator name. Every entry carries Operadora "021", and ObterOperadoras maps that same
 * key to "Zoop", so all tables tie back to one operator. Each method builds its list or dictionary
 * from literals on every call, so a caller can change what it gets back without affecting later
 * calls. Codes are strings sized like the fixed-width fields of the Zoop record classes.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Zoop
{
    /// <summary>
    /// Holds no fields or state, and each override only returns literal data.
    /// </summary>
    public class TabelasDaZoop : TabelasOperadoraCartao
    {
        /// <summary>
        /// Brand codes run from '00' to '18' as zero-padded two-character strings, the width of the
        /// Bandeira field in ZoopDetalhesTransacaoV1, so a field value such as '09' matches an
        /// entry directly.
        /// </summary>
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // Codes are unique within this list, so a lookup by Codigo finds at most one brand,
            // and '00' is the entry described as unknown.
            return new List<BandeiraCartao>()
            {
                new BandeiraCartao() { Codigo = "00", Operadora = "021", Descricao = "Desconhecido" } ,
                new BandeiraCartao() { Codigo = "01", Operadora = "021", Descricao = "American Express" } ,
                new BandeiraCartao() { Codigo = "02", Operadora = "021", Descricao = "Aura" } ,
                new BandeiraCartao() { Codigo = "03", Operadora = "021", Descricao = "Diners Club" } ,
                new BandeiraCartao() { Codigo = "04", Operadora = "021", Descricao = "Discover" } ,
                new BandeiraCartao() { Codigo = "05", Operadora = "021", Descricao = "Elo" } ,
                new BandeiraCartao() { Codigo = "06", Operadora = "021", Descricao = "Hipercard" } ,
                new BandeiraCartao() { Codigo = "07", Operadora = "021", Descricao = "JCB" } ,
                new BandeiraCartao() { Codigo = "08", Operadora = "021", Descricao = "Maestro" } ,
                new BandeiraCartao() { Codigo = "09", Operadora = "021", Descricao = "MasterCard" } ,
                new BandeiraCartao() { Codigo = "10", Operadora = "021", Descricao = "Visa" } ,
                new BandeiraCartao() { Codigo = "11", Operadora = "021", Descricao = "Visa Electron" } ,
                new BandeiraCartao() { Codigo = "12", Operadora = "021", Descricao = "Banescard" } ,
                new BandeiraCartao() { Codigo = "13", Operadora = "021", Descricao = "Alelo" } ,
                new BandeiraCartao() { Codigo = "14", Operadora = "021", Descricao = "Hiper" } ,
                new BandeiraCartao() { Codigo = "15", Operadora = "021", Descricao = "Sodexo" } ,
                new BandeiraCartao() { Codigo = "16", Operadora = "021", Descricao = "Ticket" } ,
                new BandeiraCartao() { Codigo = "17", Operadora = "021", Descricao = "VR" } ,
                new BandeiraCartao() { Codigo = "18", Operadora = "021", Descricao = "PagTodos" },
            };
        }

        /// <summary>
        /// Returns the same nineteen code and description pairs as ObterBandeiras, typed as
        /// ProdutoDoCartao. The two lists are separate literals, so an edit to one is not reflected
        /// in the other and both must be changed together to stay aligned.
        /// </summary>
        public override List<ProdutoDoCartao> ObterProdutos()
        {
            // Like every table here, this list is built anew on each call.
            return new List<ProdutoDoCartao>()
            {
                new ProdutoDoCartao() { Codigo = "00", Operadora = "021", Descricao = "Desconhecido" } ,
                new ProdutoDoCartao() { Codigo = "01", Operadora = "021", Descricao = "American Express" } ,
                new ProdutoDoCartao() { Codigo = "02", Operadora = "021", Descricao = "Aura" } ,
                new ProdutoDoCartao() { Codigo = "03", Operadora = "021", Descricao = "Diners Club" } ,
                new ProdutoDoCartao() { Codigo = "04", Operadora = "021", Descricao = "Discover" } ,
                new ProdutoDoCartao() { Codigo = "05", Operadora = "021", Descricao = "Elo" } ,
                new ProdutoDoCartao() { Codigo = "06", Operadora = "021", Descricao = "Hipercard" } ,
                new ProdutoDoCartao() { Codigo = "07", Operadora = "021", Descricao = "JCB" } ,
                new ProdutoDoCartao() { Codigo = "08", Operadora = "021", Descricao = "Maestro" } ,
                new ProdutoDoCartao() { Codigo = "09", Operadora = "021", Descricao = "MasterCard" } ,
                new ProdutoDoCartao() { Codigo = "10", Operadora = "021", Descricao = "Visa" } ,
                new ProdutoDoCartao() { Codigo = "11", Operadora = "021", Descricao = "Visa Electron" } ,
                new ProdutoDoCartao() { Codigo = "12", Operadora = "021", Descricao = "Banescard" } ,
                new ProdutoDoCartao() { Codigo = "13", Operadora = "021", Descricao = "Alelo" } ,
                new ProdutoDoCartao() { Codigo = "14", Operadora = "021", Descricao = "Hiper" } ,
                new ProdutoDoCartao() { Codigo = "15", Operadora = "021", Descricao = "Sodexo" } ,
                new ProdutoDoCartao() { Codigo = "16", Operadora = "021", Descricao = "Ticket" } ,
                new ProdutoDoCartao() { Codigo = "17", Operadora = "021", Descricao = "VR" } ,
                new ProdutoDoCartao() { Codigo = "18", Operadora = "021", Descricao = "PagTodos" },
            };
        }

        /// <summary>
        /// Capture methods are coded '01' to '09'. The two-character width matches the zero-padded
        /// MeioCaptura field, so a field value of '05' finds the magstripe entry.
        /// </summary>
        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            return new List<TipoCapturaCartao>() {
            new TipoCapturaCartao(){
                // No entry has code '00', so a MeioCaptura of all zeros has no description in this
                // table.
                Codigo = "01",
                Operadora="021",
                Descricao = "barcode"
            },
            new TipoCapturaCartao(){
                Codigo = "02",
                Operadora="021",
                Descricao = "chip"
            },
            new TipoCapturaCartao(){
                Codigo="03",
                Operadora="021",
                Descricao = "contactless chip"
            },
            new TipoCapturaCartao(){
                Codigo="04",
                Operadora="021",
                Descricao = "contactless magstripe"
            },
            new TipoCapturaCartao(){
                Codigo="05",
                Operadora="021",
                Descricao = "magstripe"
            },
             new TipoCapturaCartao(){
                Codigo="06",
                Operadora="021",
                Descricao = "magstripe fallback"
            },
              new TipoCapturaCartao(){
                Codigo="07",
                Operadora="021",
                Descricao = "manually keyed"
            },
              new TipoCapturaCartao(){
                Codigo="08",
                Operadora="021",
                Descricao = "manually keyed fallback"
            },
              new TipoCapturaCartao(){
                Codigo="09",
                Operadora="021",
                Descricao = "ocr"
            }
            };
        }

        /// <summary>
        /// Adjustment reasons use single-character codes '1' to '3', the same numbers as the int
        /// constants Transferencia, SolicitacaoDeRetirada and Estorno in TipoDeAjustesZoop. Those
        /// constants are ints, so they must be turned into strings before they are compared with
        /// these codes.
        /// </summary>
        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // TipoDeAjustesZoop.TipoNaoAjustado, which is 0, has no entry in this list.
            return new List<MotivoAjusteCartao>()
            {
                new MotivoAjusteCartao(){
                    Codigo = "1",
                    Operadora = "021",
                    Descricao ="Transferência"
                },
                new MotivoAjusteCartao(){
                    Codigo = "2",
                    Operadora = "021",
                    Descricao ="Solicitação de retirada"
                },
                new MotivoAjusteCartao(){
                    Codigo = "3",
                    Operadora = "021",
                    Descricao ="Estorno"
                }

            };
        }

        /// <summary>
        /// Two adjustment types are defined: '1', described as credit, and '2', described as debit.
        /// The relation table refers to these codes.
        /// </summary>
        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>(){
                new TipoAjusteCartao(){
                Codigo = "1",
                Operadora = "021",
                Descricao = "Crédito"
                },
                 new TipoAjusteCartao(){
                Codigo = "2",
                Operadora = "021",
                Descricao = "Débito"
                }
            };
        }

        /// <summary>
        /// Links each reason code from ObterMotivosDeAjuste to one type code from
        /// ObterTipoDeAjuste: reasons '1' and '3' map to type '1', and reason '2' maps to type '2'.
        /// Each reason appears exactly once, so a reason resolves to a single type, while a type
        /// can have several reasons. A reason added to ObterMotivosDeAjuste without a row here is
        /// left with no type.
        /// </summary>
        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            return new List<TipoMotivoAjusteCartao>()
            {
                new TipoMotivoAjusteCartao(){
                    // For example, reason '3' (Estorno) resolves to type '1', the credit entry,
                    // which is the same type as a transfer.
                    MotivoAjuste = "1",
                    Operadora = "021",
                    TipoAjuste ="1"
                },
                new TipoMotivoAjusteCartao(){
                    MotivoAjuste = "2",
                    Operadora = "021",
                    TipoAjuste ="2"
                },
                new TipoMotivoAjusteCartao(){
                    MotivoAjuste = "3",
                    Operadora = "021",
                    TipoAjuste ="1"
                }
            };
        }

        /// <summary>
        /// Transaction types '1' to '6' are single characters. They match the one-character
        /// TipoTransacao field of ZoopDetalhesTransacaoV1 and the string constants in
        /// TipoDeTransacaoZoop, which carry the same values.
        /// </summary>
        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>() {
                new TipoTransacaoCartao(){
                    Codigo = "1",
                    Operadora = "021",
                    Descricao="Crédito"
                },
                new TipoTransacaoCartao(){
                    Codigo = "2",
                    Operadora = "021",
                    Descricao="Débito"
                },
                new TipoTransacaoCartao(){
                    Codigo = "3",
                    Operadora = "021",
                    Descricao="Boleto"
                },
                new TipoTransacaoCartao(){
                    Codigo = "4",
                    Operadora = "021",
                    Descricao="Wallet"
                },
                new TipoTransacaoCartao(){
                    Codigo = "5",
                    Operadora = "021",
                    Descricao="Voucher"
                },
                new TipoTransacaoCartao(){
                    Codigo = "6",
                    Operadora = "021",
                    Descricao="Pix Checkout"
                }
            };
        }

        /// <summary>
        /// Credit statuses are coded '01' to '15' as two-character strings. Unlike the single-digit
        /// reason, type and transaction tables, these keep the leading zero, so in a string
        /// comparison '4' would not match the '04' entry.
        /// </summary>
        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            return new List<StatusDoCreditoCartao>(){
                new StatusDoCreditoCartao(){
                    Codigo = "01",
                    Operadora = "021",
                    Descricao="Previsao"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "02",
                    Operadora = "021",
                    Descricao="Previsao Devido a uma Antecipacao"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "03",
                    Operadora = "021",
                    Descricao="Previsao Devido a um Estorno Parcial"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "04",
                    Operadora = "021",
                    Descricao="Liquidacao"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "05",
                    Operadora = "021",
                    Descricao="Liquidacao Devido a uma Antecipacao"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "06",
                    Operadora = "021",
                    Descricao="Cancelamento"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "07",
                    Operadora = "021",
                    Descricao="Disputa"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "08",
                    Operadora = "021",
                    Descricao="Exclusao"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "09",
                    Operadora = "021",
                    Descricao="Exclusao Devido a um Cancelamento Parcial"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "10",
                    Operadora = "021",
                    Descricao="Exclusao Devido a uma Antecipacao"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "11",
                    Operadora = "021",
                    Descricao="Reagendamento"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "12",
                    Operadora = "021",
                    Descricao="Liquidacao Confirmada"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "13",
                    Operadora = "021",
                    Descricao="Estorno"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "14",
                    Operadora = "021",
                    Descricao="Estorno Por Chargeback"
                },
                new StatusDoCreditoCartao(){
                    Codigo = "15",
                    Operadora = "021",
                    Descricao="Cancelamento Por Chargeback"
                }
            };
        }

        /// <summary>
        /// Maps the operator code used as Operadora in every table above to its name, as a
        /// dictionary with a single entry keyed by that code.
        /// </summary>
        public override Dictionary<string,string> ObterOperadoras()
        {
            return new Dictionary<string, string>()
            {
                {"021","Zoop" }
            };
        }
    }
}
