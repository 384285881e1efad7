/*
 * Holds BS2's fixed code tables. OcorrenciaBancarias maps each return occurrence code to an
 * internal boleto status. Liquidations 06 and 16 become Baixado, and liquidation in a notary
 * office (15) becomes BaixaEmCartorio. Write-offs 09, 10 and 11 become Cancelado, rejections 03
 * and 99 become Rejeitado, and the remaining codes become Confirmado. The other methods return
 * remittance actions, document species and species codes keyed by BS2's two-digit codes. Every
 * call builds a new list or dictionary, so a caller may change what it gets without affecting
 * later calls.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2
{
    public class TabelasDoBancoBS2: TabelasDoBanco
    {
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // StatusTitulo stores the status enum's integer value; the cast and To<int> both yield
            // the same number.
            var ocorrencias = new List<OcorrenciaBancaria>()
            {
                new OcorrenciaBancaria { Codigo = "02", Descricao = "Entrada confirmada", StatusTitulo=((int)StatusDeBoletoEnum.Confirmado).To<int>()},
                new OcorrenciaBancaria { Codigo = "03", Descricao = "Entrada rejeitada", StatusTitulo=((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
                new OcorrenciaBancaria { Codigo = "06", Descricao = " Liquidação normal", StatusTitulo=((int)StatusDeBoletoEnum.Baixado).To<int>()},
                new OcorrenciaBancaria { Codigo = "09", Descricao = "Baixado automaticamente", StatusTitulo=((int)StatusDeBoletoEnum.Cancelado).To<int>()},
                new OcorrenciaBancaria { Codigo = "10", Descricao = "Baixado Conforme Instrução da Agência", StatusTitulo=((int)StatusDeBoletoEnum.Cancelado).To<int>()},
                new OcorrenciaBancaria { Codigo = "11", Descricao = "Baixado por ter sido protestado", StatusTitulo=((int)StatusDeBoletoEnum.Cancelado).To<int>()},
                new OcorrenciaBancaria { Codigo = "12", Descricao = "Abatimento concedido", StatusTitulo=((int)StatusDeBoletoEnum.Confirmado).To<int>()},
                new OcorrenciaBancaria { Codigo = "13", Descricao = "Abatimento cancelado", StatusTitulo=((int)StatusDeBoletoEnum.Confirmado).To<int>()},
                new OcorrenciaBancaria { Codigo = "14", Descricao = "Vencimento alterado", StatusTitulo=((int)StatusDeBoletoEnum.Confirmado).To<int>()},
                new OcorrenciaBancaria { Codigo = "15", Descricao = "Liquidação em cartório", StatusTitulo=((int)StatusDeBoletoEnum.BaixaEmCartorio).To<int>()},
                new OcorrenciaBancaria { Codigo = "16", Descricao = " Liquidação por compensação (pago em outro banco)", StatusTitulo=((int)StatusDeBoletoEnum.Baixado).To<int>()},
                new OcorrenciaBancaria { Codigo = "19", Descricao = "Confirmação de recebimento de instrução de protesto", StatusTitulo=((int)StatusDeBoletoEnum.Confirmado).To<int>()},
                new OcorrenciaBancaria { Codigo = "20", Descricao = "Confirmação de recebimento de instrução de Sustar Protesto", StatusTitulo=((int)StatusDeBoletoEnum.Confirmado).To<int>()},
                new OcorrenciaBancaria { Codigo = "21", Descricao = "Confirmação de recebimento de instrução Não Protestar", StatusTitulo=((int)StatusDeBoletoEnum.Confirmado).To<int>()},
                new OcorrenciaBancaria { Codigo = "22", Descricao = "Alteração do campo Seu número", StatusTitulo=((int)StatusDeBoletoEnum.Confirmado).To<int>()},
                new OcorrenciaBancaria { Codigo = "33", Descricao = "Confirmação de pedido de alteração de Outros Dados", StatusTitulo=((int)StatusDeBoletoEnum.Confirmado).To<int>()},
                new OcorrenciaBancaria { Codigo = "99", Descricao = "Instrução rejeitada", StatusTitulo=((int)StatusDeBoletoEnum.Rejeitado).To<int>()},
            };

            return ocorrencias;
        }

        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Descriptions are padded with trailing spaces to a common width, and callers receive
            // the padding as part of each value.
            var moedas = new Dictionary<string, string>
            {
                {"01", "Remessa, entrada de título                     "},
                {"02", "Pedido de Baixa                                "},
                {"04", "Concessão de Abatimento                        "},
                {"05", "Cancelamento de abatimento concedido           "},
                {"06", "Alteração de vencimento                        "},
                {"07", "Alteração de Seu número                        "},
                {"09", "Protestar                                      "},
                {"10", "Não protestar                                  "},
                {"18", "Sustar protesto e baixar título                "},
                {"19", "Sustar protesto e manter em carteira           "},
                {"31", "Alteração de outros dados                      "},
            };

            return moedas;
        }


        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Keys are the two-digit species codes; names are padded with spaces to the width of
            // the longest one.
            var especies = new Dictionary<string, string>
            {
                { "00","Duplicata mercantil" },
                { "02","Nota promissória   " },
                { "03","Recibo             " },
                { "04","Apólice de seguro  " },
                { "05","Cheque             " },
                { "09","Outros             " },
            };

            return especies;
        }

        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Each species code maps to itself, so the code is also its own short form.
            return new Dictionary<string, string>
            {
                { "00","00" },
                { "02","02" },
                { "03","03" },
                { "04","04" },
                { "05","05" },
                { "09","09" },
            };
        }
    }
}
