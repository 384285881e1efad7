/*
 * Supplies the fixed code tables for card operator "008" by overriding each lookup of
 * TabelasOperadoraCartao with a hard-coded list. These lists cover brands, products, capture
 * types, adjustment reasons and types, the reason-to-type pairing, transaction types, credit
 * statuses and the operator name. Every method builds a new list on each call, so a caller that
 * edits the result changes nothing seen by later callers. Every entry carries Operadora "008", the
 * value LayoutPagoV107 reports as OperadoraCodigo, which ties these rows to that layout.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Pago
{
    public class TabelasDaPago : TabelasOperadoraCartao 
    {
        public override List<BandeiraCartao> ObterBandeiras()
        {
            // Codes are not contiguous: 0 to 4, then 12, 13 and 16. Trailing spaces pad each
            // Descricao to 17 characters, so any comparison on Descricao sees those spaces unless
            // the caller trims them.
            return new List<BandeiraCartao>
            {
                new BandeiraCartao{ Codigo = "0", Descricao = "Não se aplica    ", Operadora = "008"},
                new BandeiraCartao{ Codigo = "1", Descricao = "Visa             ", Operadora = "008"},
                new BandeiraCartao{ Codigo = "2", Descricao = "MasterCard       ", Operadora = "008"},
                new BandeiraCartao{ Codigo = "3", Descricao = "Visa Electron    ", Operadora = "008"},
                new BandeiraCartao{ Codigo = "4", Descricao = "Maestro          ", Operadora = "008"},
                new BandeiraCartao{ Codigo = "12", Descricao = "Elo Crédito      ", Operadora = "008"},
                new BandeiraCartao{ Codigo = "13", Descricao = "Elo Débito       ", Operadora = "008"},
                new BandeiraCartao { Codigo = "16", Descricao = "American Express ", Operadora = "008" }
            };
        }

        public override List<ProdutoDoCartao> ObterProdutos()
        {
            // Returns the same codes and descriptions as ObterBandeiras, row for row, so a product
            // code and a brand code with the same value carry the same description.
            return new List<ProdutoDoCartao>
            {
                new ProdutoDoCartao{Codigo = "0", Descricao = "Não se aplica    ",Operadora = "008"},
                new ProdutoDoCartao{Codigo = "1", Descricao = "Visa             ",Operadora = "008"},
                new ProdutoDoCartao{Codigo = "2", Descricao = "MasterCard       ",Operadora = "008"},
                new ProdutoDoCartao{Codigo = "3", Descricao = "Visa Electron    ",Operadora = "008"},
                new ProdutoDoCartao{Codigo = "4", Descricao = "Maestro          ",Operadora = "008"},
                new ProdutoDoCartao{Codigo = "12", Descricao = "Elo Crédito      ",Operadora = "008"},
                new ProdutoDoCartao{Codigo = "13", Descricao = "Elo Débito       ",Operadora = "008"},
                new ProdutoDoCartao{Codigo = "16", Descricao = "American Express ",Operadora = "008"}
            };
        }

        public override List<TipoCapturaCartao> ObterTipoDeCaptura()
        {
            // Code "1" is POS and "2" is e-commerce, and only the POS description is space-padded.
            // The 1-character MeioDeCaptura field of Pago1TransacaoV107 has room for exactly one
            // such code.
            return new List<TipoCapturaCartao>
            {
                new TipoCapturaCartao {Codigo = "1", Operadora = "008",Descricao = "POS       "},
                new TipoCapturaCartao {Codigo = "2", Operadora = "008",Descricao = "E - Commerce"},
            };
        }

        public override List<MotivoAjusteCartao> ObterMotivosDeAjuste()
        {
            // Adjustment reasons and the adjustment types in the next method share codes and
            // descriptions: "1" Crédito, "2" Débito.
            return new List<MotivoAjusteCartao>()
            {
                new MotivoAjusteCartao(){Codigo = "1" , Operadora = "008" ,Descricao = "Crédito"},
                new MotivoAjusteCartao(){Codigo = "2" , Operadora = "008" ,Descricao = "Débito"}
            };
        }

        public override List<TipoAjusteCartao> ObterTipoDeAjuste()
        {
            return new List<TipoAjusteCartao>()
            {
                new TipoAjusteCartao(){Codigo = "1" , Operadora = "008" ,Descricao = "Crédito"},
                new TipoAjusteCartao(){Codigo = "2" , Operadora = "008" ,Descricao = "Débito"}
            };
        }

        public override List<TipoMotivoAjusteCartao> ObterRelacaoDeMotivoDeAjusteETipoDeAjuste()
        {
            // Pairs each adjustment reason with the adjustment type of the same code, so reason
            // "1" maps to type "1" and reason "2" to type "2". A reason code outside these two has
            // no pair.
            return new List<TipoMotivoAjusteCartao>
            {
                new TipoMotivoAjusteCartao {MotivoAjuste = "1", Operadora = "008",TipoAjuste = "1"},
                new TipoMotivoAjusteCartao {MotivoAjuste = "2", Operadora = "008", TipoAjuste = "2"},
            };
        }

        public override List<TipoTransacaoCartao> ObterTipoDeTransacao()
        {
            return new List<TipoTransacaoCartao>
            {
                new TipoTransacaoCartao {Codigo = "1", Operadora = "008",Descricao = "Crédito"},
                new TipoTransacaoCartao {Codigo = "2", Operadora = "008",Descricao = "Débito"}
            };
        }

        public override List<StatusDoCreditoCartao> ObterStatusDoCredito()
        {
            // Three statuses, "1" to "3". Unlike the brand and product tables, these codes run
            // without gaps.
            return new List<StatusDoCreditoCartao>
            {
                new StatusDoCreditoCartao {Codigo = "1",Operadora = "008", Descricao = "Previsão"},
                new StatusDoCreditoCartao {Codigo = "2",Operadora = "008", Descricao = "Liquidação"},
                new StatusDoCreditoCartao {Codigo = "3",Operadora = "008", Descricao = "Liquidação antecipada"}
            };
        }

        public override Dictionary<string, string> ObterOperadoras()
        {
            // Keyed by operator code. The single entry maps "008" to the display name "Pago".
            return new Dictionary<string, string>()
            {
                {"008", "Pago"}
            };
        }

    }

}
