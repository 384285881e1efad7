/*
 * Describes one bank layout for issuing Pix QR-code charges with bank code 237 and serves it to
 * the rest of the system as read-only metadata. The constructor fills in the single wallet, the
 * single QR-code output format and the license-property object. ModalidadeDeBoleto reads its value
 * back through that object. Fixed identity values are exposed as properties: layout code,
 * description, bank codes, countries and layout type. The Obter methods return lookup tables that
 * map remittance action codes, document species and return occurrence codes onto internal title
 * statuses. Those tables, CodigosDeBanco and Paises build a new collection on every call, while
 * Carteiras and FormatosDeBoleto hand out the same list instance each time.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Pix.Pix750
{
    /// <summary>
    /// Implements both the collection-layout and the bank-layout contracts, so one instance answers
    /// layout-identity queries as well as collection-specific ones such as wallets and occurrences.
    /// </summary>
    public class BancoBradescoCobPix750Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// The constructor is the only place the three get-only members Carteiras, FormatosDeBoleto
        /// and PropriedadeDaLicenca are assigned. Building the object is therefore enough to make
        /// every member readable, and none of them can be replaced afterwards.
        /// </summary>
        public BancoBradescoCobPix750Layout()
        {
            // Builds the layout's only wallet. Its Codigo "PIX" matches the single key used in the
            // species tables returned by ObterSiglaEspeciesDeDocumentos and ObterEspecieDocumento.
            var carteira = new Carteira();
            carteira.Codigo = "PIX";
            carteira.Nome = "Banco Bradesco PIX 750";
            // The type letter is kept exactly as written; code that filters wallets by type
            // compares against this literal.
            carteira.Tipo = "P";

            // This instance must exist before ModalidadeDeBoleto is read, because that property
            // forwards to it. Creating it here means the layout's modality is whatever the
            // property class sets in its own constructor, which is Pix.
            PropriedadeDaLicenca = new BancoBradescoCobPix750PropriedadeDaLicenca();
            // Holds exactly one wallet. Callers that take the first wallet, or that list wallets
            // for selection, always get the PIX one.
            Carteiras = new List<ICarteira>
            {
               carteira
            };
            // The only output format offered is a QR code, not a printed slip. The list instance
            // is shared across reads, so adding to it changes what every later caller sees.
            FormatosDeBoleto = new List<string>
            {
                "PIX_QrCode"
            };
        }

        /// <summary>
        /// The layout code begins with the same "237" that CodigosDeBanco and the license
        /// property's BancoCodigo return, so a lookup by this code and a lookup by bank number both
        /// land on this layout.
        /// </summary>
        public string CodigoDoLayout => "237_COB_PIX";

        public string DescricaoDoLayout => "Banco Bradesco PIX 750";

        /// <summary>
        /// The expression body builds a new one-element list on each get. A caller that modifies
        /// the result does not affect later reads, but two reads are never the same instance.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>
        {
            "237"
        };

        /// <summary>
        /// Like CodigosDeBanco, this returns a fresh list on each access, containing only the ISO
        /// country code for Brazil.
        /// </summary>
        public List<string> Paises => new List<string>
        {
            "BR"
        };

        /// <summary>
        /// Converts the enum member to its integer value through the To&lt;int&gt; extension, so
        /// the contract carries a plain int. For example, if LayoutCobrancaRemessa were declared
        /// with value 3, callers would receive 3.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        /// <summary>
        /// Returns the same single PIX-to-PIX pair as ObterEspecieDocumento. Both methods build a
        /// new dictionary per call, so callers can add entries without touching the other table.
        /// </summary>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return new Dictionary<string, string>()
            {
                { "PIX", "PIX" }
            };
        }

        /// <summary>
        /// Builds the table that turns a bank return occurrence code into an internal title status.
        /// A new list is allocated on every call, so callers that cache the result keep their own
        /// copy.
        /// </summary>
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            var ocorrencias = new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria
                {
                    // Top-level codes are two-digit strings. Each maps to a status: 02 to
                    // Confirmado, 03 to Rejeitado, 04 and 05 to NaoAlterar, 06 to Baixado, and 09
                    // through 12 to Cancelado. Codes 01, 07 and 08 do not appear, so a return
                    // carrying them finds no match here. Every description is right-padded with
                    // spaces to the width of the longest one, the 47-character text of code 11, so
                    // each value keeps its trailing spaces.
                    Codigo = "02",
                    Descricao = "EMISSÃO CONFIRMADA                             ",
                    StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "03",
                    Descricao = "EMISSÃO REJEITADA                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo
                        {
                            // Only occurrence 03 lists reasons. Each reason has a three-digit
                            // zero-padded code from 001 to 049, and every one repeats the parent's
                            // Rejeitado status, so resolving a reason never changes the status
                            // chosen by its occurrence. Descriptions are right-padded to the width
                            // of reason 022, the only unpadded text, and begin with the uppercase
                            // field or action name followed by the detail. Reasons 048 and 049
                            // describe rejected changes and cancellations, yet they sit under 03,
                            // while occurrence 05 carries no reasons of its own.
                            Codigo = "001",
                            Descricao = "DATA VENCIMENTO Prazo da operação maior que mínimo ou o máximo                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "002",
                            Descricao = "DATA VENCIMENTO Inválida                                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "003",
                            Descricao = "VALOR ORIGINAL Valor maior que que o máximo permitido                                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "004",
                            Descricao = "VALOR ORIGINAL Inválido                                                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "005",
                            Descricao = "NOME DO DEVEDOR Nome do devedor inválido                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "006",
                            Descricao = "AGENCIA/CONTA Agência encerrada ou bloqueada                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "007",
                            Descricao = "AGENCIA/CONTA Produto não habilitado                                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "008",
                            Descricao = "AGENCIA/CONTA Inválida                                                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "009",
                            Descricao = "AGENCIA/CONTA Migrada                                                                                 ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "010",
                            Descricao = "CNPJ/CPF DO RECEBEDOR Inválido                                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "011",
                            Descricao = "CNPJ/CPF DO RECEBEDOR Não é compatível com a Ag/Conta informada                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "012",
                            Descricao = "CHAVE Pix Chave inválida                                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "013",
                            Descricao = "CHAVE Pix Sem cadastro na DICT                                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "014",
                            Descricao = "CHAVE Pix Não é compatível com o CNPJ ou a Ag/Conta informada                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "015",
                            Descricao = "DOCUMENTO Inválido ou não encontrado                                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "016",
                            Descricao = "IDENTIFICADOR (TXID) Em duplicidade no mesmo movimento                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "017",
                            Descricao = "IDENTIFICADOR (TXID) Inválido ou não encontrado                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "018",
                            Descricao = "IDENTIFICADOR (TXID) Não corresponde ao documento enviado                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "019",
                            Descricao = "OCORRÊNCIA Ocorrência inválida                                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "020",
                            Descricao = "CNPJ/CPF DO PAGADOR Inválido                                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "021",
                            Descricao = "NOME DO DEVEDOR Quando CPF/CNPJ estiver é obrigatório o preenchimento do nome do pagador              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "022",
                            Descricao = "ACEITE APÓS O VENCIMENTO Esse campo só pode ser preenchido quando o QR Code possuir data de vencimento",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "023",
                            Descricao = "ACEITE APÓS O VENCIMENTO Inválido                                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "024",
                            Descricao = "JUROS Esse campo só pode ser preenchido quando o QR Code possuir data de vencimento                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "025",
                            Descricao = "MULTA Esse campo só pode ser preenchido quando o QR Code possuir data de vencimento                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "026",
                            Descricao = "DESCONTO Esse campo só pode ser preenchido quando o QR Code possuir data de vencimento                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "027",
                            Descricao = "JUROS Juros maior que o valor do QR Code                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "028",
                            Descricao = "MULTA Multa maior que o valor do QR Code                                                              ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "029",
                            Descricao = "DESCONTO Valor do desconto maior que o valor do QR Code                                               ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "030",
                            Descricao = "JUROS Inválida                                                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "031",
                            Descricao = "MULTA Inválida                                                                                        ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "032",
                            Descricao = "DESCONTO Inválida                                                                                     ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "033",
                            Descricao = "CAMPO ALTERADO Mesmo conteúdo                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "034",
                            Descricao = "CAMPO ALTERADO Alteração não permitida – QR Code pago ou cancelado                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "035",
                            Descricao = "CANCELAMENTO Cancelamento não permitido – QR Code pago ou já cancelado                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "036",
                            Descricao = "TIPO DE CONTA Tipo de conta inválida                                                                  ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "037",
                            Descricao = "DATA DE GERAÇÃO DO ARQUIVO Inválida                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "038",
                            Descricao = "TIPO DE COBRANÇA Inválido                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "039",
                            Descricao = "DATA DE EXPIRAÇÃO Inválida                                                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "040",
                            Descricao = "PERMITE ALTERAÇÃO Inválido                                                                            ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "041",
                            Descricao = "CÓDIGO DE INSCRIÇÃO Inválido                                                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "042",
                            Descricao = "SOLICITAÇÃO AO PAGADOR Inválida                                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "043",
                            Descricao = "MULTIPLOS PAGAMENTOS Inválido                                                                         ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "044",
                            Descricao = "TIPO DE REGISTRO Inválido                                                                             ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "045",
                            Descricao = "INFO ADICIONAIS - NOME Inválido                                                                       ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "046",
                            Descricao = "INFO ADICIONAIS - CONTEÚDO Inválido                                                                   ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "047",
                            Descricao = "EMISSÃO REJEITADA Emissão de QR Code não permitida                                                    ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "048",
                            Descricao = "ALTERAÇÃO REJEITADA Alteração de QR Code não permitida                                                ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "049",
                            Descricao = "CANCELAMENTO REJEITADO Cancelamento de QR Code não permitido                                          ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                        },
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "04",
                    Descricao = "ALTERAÇÃO CONFIRMADA                           ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "05",
                    Descricao = "ALTERAÇÃO REJEITADA                            ",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "06",
                    Descricao = "RECEBIMENTO                                    ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "09",
                    Descricao = "CANCELAMENTO CONFIRMADO                        ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "10",
                    Descricao = "CANCELAMENTO AUTOMATICO                        ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "11",
                    Descricao = "CANCELAMENTO POR PORTABILIDADE OU REIVINDICAÇÃO",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                },
                new OcorrenciaBancaria
                {
                    Codigo = "12",
                    Descricao = "EXPIRAÇÃO                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>(),
                }
            };

            // The list is returned as is, with no sorting or deduplication. Lookups rely on each
            // two-digit code appearing only once, which holds for the entries built above.
            return ocorrencias;
        }

        /// <summary>
        /// Assigned once in the constructor. Every read returns that same list, which contains only
        /// "PIX_QrCode".
        /// </summary>
        public List<string> FormatosDeBoleto { get; }

        /// <summary>
        /// Provides the bank-specific field labels, masks and flags. It is also the source that
        /// ModalidadeDeBoleto forwards to.
        /// </summary>
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        /// <summary>
        /// Maps each remittance action code to a label: 01 registers a QR code, 02 removes one and
        /// 04 changes its data. Code 03 is absent, so an action lookup for it finds nothing. These
        /// keys are two-digit strings, just like the occurrence codes.
        /// </summary>
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return new Dictionary<string, string>()
            {
                { "01", "Gerar QrCode - Registro" },
                { "02", "Excluir QrCode - Remoção" },
                { "04", "Alteração de Dados" }
            };
        }

        /// <summary>
        /// Returns a fresh single-entry dictionary with the same content as
        /// ObterSiglaEspeciesDeDocumentos.
        /// </summary>
        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return new Dictionary<string, string>()
                {
                    { "PIX", "PIX" }
                };
        }

        /// <summary>
        /// Assigned once in the constructor and shared across reads. It contains the one PIX
        /// wallet.
        /// </summary>
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Has no value of its own and reads through PropriedadeDaLicenca. It therefore reports
        /// Pix, which the property class fixes in its constructor, and it would throw if
        /// PropriedadeDaLicenca were ever null.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
