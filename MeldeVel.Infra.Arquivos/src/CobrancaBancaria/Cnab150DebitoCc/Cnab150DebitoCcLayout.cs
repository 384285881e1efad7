/*
 * Describes a return-only layout for automatic current-account debit files. Fixed identity
 * properties let the layout be recognised: layout code, description, bank code list, country list
 * and layout type. ObterOcorrenciaBancarias supplies the table that turns each return code into a
 * title status. The remessa-side tables and PropriedadeDaLicenca return null, and
 * ModalidadeDeBoleto is NaoDefinido, so code reading this layout through ILayoutDeCobranca has to
 * cope with absent tables. Each list-valued getter builds a new list on every read, so a change a
 * caller makes to one result never reaches the next caller.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc
{
    public class Cnab150DebitoCcLayout : ILayoutDeCobranca
    {
        /// <summary>
        /// The constructor is the only place the get-only FormatoDoBoleto and Carteiras receive
        /// values, so they cannot be reassigned after construction.
        /// </summary>
        public Cnab150DebitoCcLayout()
        {
            FormatoDoBoleto = string.Empty;
            // Carteiras holds a single catch-all entry with Codigo "00" and an empty Tipo rather
            // than one entry per carteira. This list instance is kept by the object, so items a
            // caller adds to it persist.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "00", Nome = "Todas as carteiras", Tipo = "" },

            };

        }
        /// <summary>
        /// Begins with the same "999" held in CodigosDeBanco, followed by the layout family name.
        /// </summary>
        public string CodigoDoLayout { get { return "999_Cnab150"; } }

        public string DescricaoDoLayout { get { return "Layout de Retorno de Cobrança Debito CC - Febraban 150"; } }

        /// <summary>
        /// A new single-item list is built on every read, so two reads are never the same reference
        /// and mutating one leaves the layout unchanged.
        /// </summary>
        public List<string> CodigosDeBanco { get { return new List<string> { "999" }; } }

        public List<string> Paises { get { return new List<string> { "BR" }; } }

        /// <summary>
        /// Converts the LayoutCobrancaDebitoCcRetorno member to int through the To extension, so
        /// the value follows that enum's numbering.
        /// </summary>
        public int TipoLayout { get { return EnumTipoLayoutGenerico.LayoutCobrancaDebitoCcRetorno.To<int>(); } }

        /// <summary>
        /// Returns null rather than an empty dictionary, so a caller that enumerates the result
        /// without a null check throws NullReferenceException. The two species lookups below keep
        /// the same null contract.
        /// </summary>
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return null;
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return null;
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return null;
        }

        /// <summary>
        /// Builds a fresh list on each call, mapping return codes to SituacaoDaOcorrenciaEnum
        /// values stored as int in StatusTitulo. Among the two-digit codes, 00 and 31 map to
        /// Liquidado, since 31 is still a completed debit, only on another date. Every other
        /// numeric code maps to Rejeitado, including the cancellation replies 96, 98 and 99.
        /// Single-letter codes map to Nenhuma, so they never move a title's status. Codes not
        /// listed, such as 03, have no entry at all.
        /// </summary>
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            // Descricao values keep trailing tabs and spaces, so a consumer that displays or
            // compares them should trim first. Codigo values carry no padding.
            var ocorrencias =
                new List<OcorrenciaBancaria>
                    {
                        new OcorrenciaBancaria {Codigo = "00", Descricao = "Débito efetuado\t\t\t\t\t\t\t\t\t\t\t                        ", StatusTitulo = SituacaoDaOcorrenciaEnum.Liquidado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "01", Descricao = "Débito não efetuado - Insuficiência de fundos \t\t\t\t\t\t\t\t\t    ", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "02", Descricao = "Débito não efetuado - Conta corrente não cadastrada \t\t\t\t\t\t\t\t", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "04", Descricao = "Débito não efetuado - Outras restrições \t\t\t\t\t\t\t\t\t\t\t", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "05", Descricao = "Débito não efetuado – valor do débito excede valor limite aprovado. \t\t\t\t", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "10", Descricao = "Débito não efetuado - Agência em regime de encerramento \t\t\t\t\t\t\t", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "12", Descricao = "Débito não efetuado - Valor inválido \t\t\t\t\t\t\t\t\t\t\t\t", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "13", Descricao = "Débito não efetuado - Data de lançamento inválida \t\t\t\t\t\t\t\t    ", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "14", Descricao = "Débito não efetuado - Agência inválida \t\t\t\t\t\t\t\t\t\t\t", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "15", Descricao = "Débito não efetuado - conta corrente inválida \t\t\t\t\t\t\t\t\t    ", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "18", Descricao = "Débito não efetuado - Data do débito anterior à do processamento \t\t\t\t\t", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "30", Descricao = "Débito não efetuado - Sem contrato de débito automático \t\t\t\t\t\t\t", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "31", Descricao = "Débito efetuado em data diferente da data informada – feriado na praça de débito \t", StatusTitulo = SituacaoDaOcorrenciaEnum.Liquidado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "96", Descricao = "Manutenção do Cadastro “97” = Cancelamento - Não encontrado \t\t\t\t\t\t", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "98", Descricao = "Cancelamento - Não efetuado, fora do tempo hábil \t\t\t\t\t\t\t\t\t", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "99", Descricao = "Cancelamento - cancelado conforme solicitação \t\t\t\t\t\t\t\t\t    ", StatusTitulo = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>()},
                        new OcorrenciaBancaria {Codigo = "B", Descricao = "Cadastramento de Débito Automático                                                 ", StatusTitulo = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
                        new OcorrenciaBancaria {Codigo = "C", Descricao = "Ocorrências no Cadastramento do Débito Automático                                  ", StatusTitulo = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
                        new OcorrenciaBancaria {Codigo = "D", Descricao = "Alteração da Identificação do Cliente na Empresa                                   ", StatusTitulo = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
                        new OcorrenciaBancaria {Codigo = "E", Descricao = "Débito em Conta                                                                    ", StatusTitulo = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
                        new OcorrenciaBancaria {Codigo = "F", Descricao = "Retorno do Débito Automático                                                       ", StatusTitulo = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
                        new OcorrenciaBancaria {Codigo = "H", Descricao = "Ocorrência da Alteração da Identificação do Cliente na Empresa                     ", StatusTitulo = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
                        new OcorrenciaBancaria {Codigo = "I", Descricao = "Incentivo de Débito Automático                                                     ", StatusTitulo = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
                        new OcorrenciaBancaria {Codigo = "J", Descricao = "Confirmação de Processamento de Arquivos                                           ", StatusTitulo = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
                        new OcorrenciaBancaria {Codigo = "L", Descricao = "Cronograma de Faturamento de Contas / Tributos                                     ", StatusTitulo = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
                        new OcorrenciaBancaria {Codigo = "T", Descricao = "Total de Clientes debitados                                                        ", StatusTitulo = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
                        new OcorrenciaBancaria {Codigo = "X", Descricao = "Relação de Agências                                                                ", StatusTitulo = SituacaoDaOcorrenciaEnum.Nenhuma.To<int>()},
                    };

            return ocorrencias;
        }


        /// <summary>
        /// Never assigned, so it reads as null, whereas FormatoDoBoleto below reads as the empty
        /// string set in the constructor.
        /// </summary>
        public List<string> FormatosDeBoleto { get; }
        public string FormatoDoBoleto { get; }
        /// <summary>
        /// Returns null on every read, so no licence property is tied to this layout.
        /// </summary>
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get { return null; } }
        public List<ICarteira> Carteiras { get; }
        /// <summary>
        /// Fixed at NaoDefinido, so this layout declares no boleto modality.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get { return ModalidadeDeBoletoEnum.NaoDefinido; } }


    }
}
