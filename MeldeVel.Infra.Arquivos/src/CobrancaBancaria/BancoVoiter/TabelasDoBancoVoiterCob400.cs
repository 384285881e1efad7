/*
 * Supplies four fixed lookup tables by overriding TabelasDoBanco, with each table written out as
 * literals and no fields, constructor or arguments, so the methods share no state and can be
 * called in any order. The occurrence list pairs a two-character return-file code with a slip
 * status. That status is a StatusDeBoletoEnum member turned into a number through the To<int>
 * extension from MeldeVel.Infra.Tipos.Extensoes, so StatusTitulo holds an int and not the enum
 * itself. The three dictionaries key document kinds, their short forms and remittance actions by
 * two-digit code strings, and they are separate objects with nothing linking one to another at run
 * time.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter
{
    /// <summary>
    /// Return occurrence codes, document kinds and remittance actions for bank 653's 400-column
    /// layout. Each method builds a fresh collection on every call, so a caller may change what it
    /// gets back without touching later results.
    /// </summary>
    public class TabelasDoBancoVoiterCob400 : TabelasDoBanco
    {
        /// <summary>
        /// Maps each two-character occurrence code from the return file to the slip status it sets,
        /// stored as the int value of StatusDeBoletoEnum. Codes are not contiguous: 12 and 26 have
        /// no entry, and 95 sits before 51, so lookups should match on Codigo rather than rely on
        /// position or order. Descriptions keep their leading space and trailing padding, so a
        /// caller that compares or displays them may need to trim.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Codes 06, 07, 08 and 95 all map to Baixado, so a slip paid by any of these routes
            // ends up in the same status. Code 17 maps to BaixaEmCartorio instead.
            var ocorrencias = new List<OcorrenciaBancaria>
            {
                new()
                {
                    // Code 01 maps to Cancelado even though its description reads as a write-off,
                    // so a slip removed on instruction is kept apart from one that was paid.
                    Codigo = "01",
                    Descricao = " Baixado conforme instruções                                                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new()
                {
                    Codigo = "02",
                    Descricao = " Entrada confirmada                                                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "03",
                    Descricao = " Entrada Rejeitada. Verificar motivo de rejeição no campo 378 a 385 do arquivo retorno                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "04",
                    Descricao = " Abatimento concedido                                                                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "05",
                    Descricao = " Abatimento cancelado                                                                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "06",
                    Descricao = " Liquidação normal                                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new()
                {
                    Codigo = "07",
                    Descricao = " Liquidação por conta                                                                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new()
                {
                    Codigo = "08",
                    Descricao = " Liquidação após baixa                                                                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new()
                {
                    Codigo = "09",
                    Descricao = " Confirmação instrução de protesto                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "10",
                    Descricao = " Conforme sustação e protesto                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "11",
                    Descricao = " Título enviado a cartório                                                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "13",
                    Descricao = " Instrução rejeitada                                                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "14",
                    Descricao = " Data de vencimento alterada                                                                               ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "15",
                    Descricao = " Devolvido por protesto                                                                                    ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "16",
                    Descricao = " Devolvido conforme instrução                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "17",
                    Descricao = " Liquidação em cartório                                                                                    ",
                    StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
                },
                new()
                {
                    Codigo = "18",
                    Descricao = " Estorno de liquidação parcial                                                                             ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "19",
                    Descricao = " Devolvido                                                                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "20",
                    Descricao = " Estorno de devolução                                                                                      ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "21",
                    Descricao = " Título excluído                                                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "22",
                    Descricao = " Título protestado                                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "23",
                    Descricao = " Estorno liquidação em cartótrio                                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "24",
                    Descricao = " Despesas realizadas                                                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "25",
                    Descricao = " Estorno liquidação normal                                                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "27",
                    Descricao = " Confirmação de sustação de protesto                                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new()
                {
                    Codigo = "95",
                    Descricao = " Liquidação através do PIX                                                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                },
                new()
                {
                    Codigo = "51",
                    Descricao = " Ocorrência aceita                                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "52",
                    Descricao = " Espécie de título inválido                                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "53",
                    Descricao = " Nome do pagador inválido                                                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "54",
                    Descricao = " Endereço do pagador inválido                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "55",
                    Descricao = " CEP irregular                                                                                             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "56",
                    Descricao = " CPF/CNPJ do pagador inválido                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "57",
                    Descricao = " Sacador/avalista inválido                                                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "58",
                    Descricao = " Código ocorrência inválido                                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "59",
                    Descricao = " Nosso número inválido                                                                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "60",
                    Descricao = " Carteira inválida                                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "61",
                    Descricao = " Data de vencimento inválida                                                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "62",
                    Descricao = " Valor do título invalido                                                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "63",
                    Descricao = " Data emissão invalida                                                                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "64",
                    Descricao = " Prazo protesto invalido                                                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "65",
                    Descricao = " Entrada título já cadastrado                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "66",
                    Descricao = " Movimento de título não cadastrado                                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "67",
                    Descricao = " Valor de abatimento invalido                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "68",
                    Descricao = " Código banco inválido                                                                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "69",
                    Descricao = " Aceite inválido                                                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "70",
                    Descricao = " CPF/CNPJ pagador é igual beneficiário                                                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "71",
                    Descricao = " Instrução inválida                                                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "72",
                    Descricao = " Identificação do título inválida                                                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "73",
                    Descricao = " Data de abatimento inválida                                                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "74",
                    Descricao = " Banco destinação automática inválida                                                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "75",
                    Descricao = " Pagador bloqueado                                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "76",
                    Descricao = " Cedente inválido                                                                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "77",
                    Descricao = " Valor juros de mora inválido                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "78",
                    Descricao = " Código de instrução inválido                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "79",
                    Descricao = " Liquidação inválida                                                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new()
                {
                    Codigo = "80",
                    Descricao = " Título protestado                                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "81",
                    Descricao = " Movimentação para título baixado                                                                          ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "82",
                    Descricao = " Estorno para título aberto                                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new()
                {
                    Codigo = "83",
                    Descricao = " CEP sem local cobrador                                                                                    ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                },
            };
            // The list holds one entry per code and no code appears twice, so a lookup by Codigo
            // finds at most one match. Adding a repeated code would make a first-match lookup
            // depend on list order.
            return ocorrencias;
        }

        /// <summary>
        /// Document kinds by two-digit code; the keys must match those in
        /// ObterSiglaEspeciesDeDocumentos. The "02" name carries trailing spaces, so a comparison
        /// against that text has to allow for them.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // Only codes "01" and "02" are known; a lookup of any other code throws
            // KeyNotFoundException unless the caller uses TryGetValue.
            return new Dictionary<string, string>
            {
                {"01", "Duplicata Mercantil"},
                {"02", "Nota Promissória  "},
            };
        }

        /// <summary>
        /// Short forms for the same codes as ObterEspeciesDeDocumentos, for example "01" gives
        /// "DM". A kind added to one dictionary must also be added to the other, or one of the two
        /// lookups will fail for that code.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // This table has the same two keys as the long names, so reading a code through its
            // indexer throws KeyNotFoundException for anything but "01" and "02"; TryGetValue
            // avoids that. Unlike the long names, these short forms carry no padding, so "02"
            // yields exactly "NP" here, while the long-name table gives "Nota Promissória"
            // followed by two spaces for the same code.
            return new Dictionary<string, string>
            {
                {"01", "DM"},
                {"02", "NP"},
            };
        }

        /// <summary>
        /// Actions that a remittance record can request, keyed by the two-digit action code written
        /// to the file. Each label is padded to a fixed width of 25 characters.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Only these five codes are offered; other codes are absent from the dictionary rather
            // than mapped to a default.
            return new Dictionary<string,
                string>
            {
                {"01", "Registrar título         "},
                {"07", "Conceder abatimento      "},
                {"23", "Alteração de vencimento  "},
                {"28", "Baixar título            "},
                {"36", "Protestar título         "},
            };
        }
    }
}
