/*
 * Builds the records of a Bradesco CNAB 400 collection remittance file for the FDIC layout and
 * hands them to a FileHelpers MultiRecordEngine. CrieListaDeRegistros emits a header, then for
 * each billing document a detail 1 record and an optional detail 2 record, then a trailer. Each
 * record takes its sequence number from one shared counter at the moment it is built, so the build
 * order fixes the numbering. Detail 1 gets base values from the document, then message-driven
 * fillers for discount, fine, interest, protest and guarantor override some of them. Detail 2
 * carries the extra discounts and the message texts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400FDC.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400FDC
{
    /// <summary>
    /// <a href="https://www.bradesconetempresa.b.br/ibpjava/Paginas/168/Manual_configuracna_bloqueto_168.html">https://www.bradesconetempresa.b.br/ibpjava/Paginas/168/Manual_configuracna_bloqueto_168.html</a>
    /// </summary>
    public class RemessaBancoBradescoCob400Fdic : BaseGerarArquivoRemessaCobranca
    {
        const int Zero = 0;
        /// <summary>
        /// Counter shared by every record builder; it starts at 0 for a new instance and is
        /// advanced only by ObterSequencialRegistroNoArquivo.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Fdic()
        {
            // Supplies this remittance's layout description, including the portfolios and lookup
            // tables of BancoBradescoCob400LayoutFdic.
            LayoutBancario = new BancoBradescoCob400LayoutFdic();
        }

        /// <summary>
        /// The engine must know every record type placed in the list;
        /// BancoBradescoCob444Detalhe1Fdic is listed because detail 1 switches to it when the
        /// document asks for an invoice record.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(new[]
          {
            typeof(BancoBradescoCob400HeaderFdic),
            typeof(BancoBradescoCob400Detalhe1Fdic),
            typeof(BancoBradescoCob444Detalhe1Fdic),
            typeof(BancoBradescoCob400Detalhe2Fdic),
            typeof(BancoBradescoCob400TrailerFdic)
          });

        /// <summary>
        /// The call order is what numbers the file: with two documents where only the first has a
        /// detail 2, the header gets 1, the detail records get 2, 3 and 4, and the trailer gets 5.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Detail 1 is built before detail 2 for the same document, so it always gets the lower
            // sequence number.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null) listaDeRegistros.Add(registroDetalhe2);
            }
        }

        /// <summary>
        /// Discounts after the first go here because the first one is written to detail 1 by
        /// PreencherDesconto1: with discounts A, B, C and D, B fills DataDesconto2 and
        /// ValorDesconto2, C fills DataDesconto3 and ValorDesconto3, and D is not written.
        /// </summary>
        private BancoBradescoCob400Detalhe2Fdic ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };

            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagensDesconto = documento.Mensagens
                                              .Where(x =>
                                                        x.TipoEnum == TipoMensagemEnum.Desconto &&
                                                        destinoMensagenm.Contains(x.DestinoEnum))
                                              .Skip(1)
                                              .ToList();

            var mensagensBoletos = documento.Mensagens
                                            .Where(x =>
                                                    tiposDeMensagens.Contains(x.TipoEnum) &&
                                                    destinoMensagenm.Contains(x.DestinoEnum))
                                            .ToList();

            // No detail 2 is written when there is neither a fine, interest, protest or other message nor
            // a second discount. The sequence number is not consumed in that case.
            if (!mensagensBoletos.Any() && !mensagensDesconto.Any()) return null;

            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Fdic
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var mensagemDesconto = mensagensDesconto.FirstOrDefault();
            if (mensagemDesconto != null)
            {
                registroDetalhe2.DataDesconto2 = mensagemDesconto.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += mensagemDesconto.Valor;
            }

            var mensagemDesconto2 = mensagensDesconto.Skip(1)
                                                      .FirstOrDefault();
            if (mensagemDesconto2 != null)
            {
                registroDetalhe2.DataDesconto3 = mensagemDesconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = mensagemDesconto2.Valor;
            }

            // Each of the first three slots takes the first message of its own type, in the order
            // fine, interest, protest; a missing type leaves its slot unset instead of shifting
            // later messages up. Texts are uppercased and passed through RemoverTagHtml.
            var mensagem1 = mensagensBoletos.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa &&
                                                                 destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem1 != null)
            {
                registroDetalhe2.Mensagem1 = mensagem1.Descricao.ToUpper().RemoverTagHtml();
            }
            var mensagem2 = mensagensBoletos.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros &&
                                                                 destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem2 != null)
            {
                registroDetalhe2.Mensagem2 = mensagem2.Descricao.ToUpper().RemoverTagHtml();
            }
            var mensagem3 = mensagensBoletos.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto &&
                                                                 destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem3 != null)
            {
                registroDetalhe2.Mensagem3 = mensagem3.Descricao.ToUpper().RemoverTagHtml();
            }

            // mensagensBoletos holds fine, interest, protest and other messages; the first other
            // one fills Mensagem4.
            var mensagem4 = mensagensBoletos.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras &&
                                                                 destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem4 != null)
            {
                registroDetalhe2.Mensagem4 = mensagem4.Descricao.ToUpper().RemoverTagHtml();
            }

            // Agency and account come from the collecting account, keeping only the part before
            // the first dash, so "1234-5" becomes "1234"; the document can override them next.
            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Must run after the account fields are set so that its overrides win.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        /// <summary>
        /// Overrides apply only when the document is flagged CendenteDifBoleto and has an agency.
        /// The account is replaced only if non-blank, and the digit only if the account contains a
        /// dash, so "12345-6" gives account "12345" and digit "6", while "12345" keeps the
        /// collecting account's digit.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2Fdic registroDetalhe2)
        {
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente)) return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim())) return;

            var contaECv = documento.ContaCedente.Split('-');

            registroDetalhe2.ContaCorrente = contaECv[0];
            if (contaECv.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = contaECv[1];
            }
        }
        private BancoBradescoCob400Detalhe1Fdic ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // BancoBradescoCob444Detalhe1Fdic is used when the document asks for an invoice record
            // and carries the first invoice key; otherwise the plain detail 1 is built. All the
            // remaining fields are set the same way on either.
            var registroDetalhe1 = !documento.GerarRegistroNotaFiscalNaRemessa
                ? new BancoBradescoCob400Detalhe1Fdic()
                : new BancoBradescoCob444Detalhe1Fdic
                {
                    ChaveNfe = ObterChaveNfeSeNecessario(documento)
                };

            registroDetalhe1.IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento);
            registroDetalhe1.Aceite = documento.Aceito;
            // "1" when the bank issues the boleto, "2" otherwise.
            registroDetalhe1.EmitenteBoleto = documento.BancoEmiteBoleto ? "1" : "2";
            registroDetalhe1.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;
            registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;
            registroDetalhe1.SeuNumero = documento.NumeroControle;
            registroDetalhe1.NossoNumero = ObterNossoNumero(documento);
            registroDetalhe1.DataEmissao = documento.DataDocumento;
            registroDetalhe1.DataVencimento = documento.DataVencimento;
            registroDetalhe1.NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " ");
            registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;
            registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
            registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            registroDetalhe1.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
            registroDetalhe1.Endereco = ObterEnderecoCompletoSacado(documento).ToUpper();
            registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            // Default: the discount deadline is the due date in ddMMyy when the document has a
            // positive discount, else empty. PreencherDesconto1 below replaces both the date and
            // the value when a discount message exists.
            registroDetalhe1.DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            registroDetalhe1.Especie = documento.TipoDocumento;
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
            registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;

            // These fillers run after the plain assignments on purpose: a discount message
            // replaces the discount date and value, a protest message replaces Instrucao1 and
            // Instrucao2, and an interest message replaces ValorJurosDia.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            // Empty string when there is no invoice list, the list is empty, or its first key is
            // null.
            var chaveNfe = documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
            return chaveNfe;
        }

        /// <summary>
        /// Returns "0" for action "01" when either the bank issues the boleto or the bank generates
        /// the number; in every other case the document's own number is sent through NoSimbols. For
        /// example, action "01" with both BancoEmiteBoleto and BancoGeraNossoNumero false sends the
        /// document's number.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            return (!(!documento.BancoEmiteBoleto &&
                      !documento.BancoGeraNossoNumero) &&
                    ContaCorrenteCobranca.AcaoRemessa == "01")
                        ? 0.ToString()
                        : documento.NossoNumero.NoSimbols();
        }

        /// <summary>
        /// Only the first discount message aimed at the remittance is used here; later ones go to
        /// detail 2.
        /// </summary>
        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Fdic registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagemDeDesconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto
                && destinoMensagenm.Contains(m.DestinoEnum)
                );

            if (mensagemDeDesconto == null) return;

            // The per-day discount field is filled only when the account allows a discount per day
            // of early payment and the message's instruction code equals
            // DescontoValorPorDiaCorrido. The value is formatted with two decimals in the current
            // culture before RemovaSimbolos is applied.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao &&
                    mensagemDeDesconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = mensagemDeDesconto.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = mensagemDeDesconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagemDeDesconto.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Fdic registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagemDeProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto
                                                                            && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemDeProtesto == null) return;

            // Protest sets instruction "06" and puts the days in Instrucao2 with at least two
            // digits, so 5 becomes "05" and 120 stays "120"; this overrides the document's own
            // instruction codes.
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagemDeProtesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Fdic registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemDeJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros
                                                                        && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemDeJuros == null) return;

            // Overrides the per-day interest taken from the document.
            registroDetalhe1.ValorJurosDia = mensagemDeJuros.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Fdic registroDetalhe1, DocumentoCobranca documento)
        {
            // Nothing is written without a guarantor name. Otherwise the field is the CPF/CNPJ
            // left-padded with zeros to 15 characters, or fifteen zeros when it is empty, followed
            // directly by the uppercased name, so "12345678901" and "Nome" give
            // "000012345678901NOME".
            if (documento.SacadorAvalista?.Nome == null) return;

            var cnpjCpfSacador = documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim();

            var cnpjCpfSacadorStr = string.IsNullOrEmpty(cnpjCpfSacador)
                ? 0.ToString().PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

            var sacador = cnpjCpfSacadorStr;
            sacador += documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = sacador;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null parts become empty strings through the null-conditional operators while the
            // separators stay, so type "Rua", street "das Flores", number "10", no complement and
            // district "Centro" give "Rua das Flores, 10 - ,Centro"; the caller uppercases the
            // result.
            string enderecoSacado = documento.Sacado.TipoDeEndereco?.NoAccents() +
                                    " " +
                                    documento.Sacado?.Endereco?.NoAccents()
                                    + ", " +
                                    documento.Sacado.NumeroDoEndereco?.NoAccents()
                                    + " - " +
                                    documento.Sacado.ComplementoDoEndereco?.NoAccents()
                                    + "," +
                                    documento.Sacado.BairroDoFavorecido?.NoAccents();

            // Only outer whitespace is removed, such as the leading space left when the address
            // type is missing.
            enderecoSacado = enderecoSacado.Trim().TrimStart();

            return enderecoSacado;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Fdic registroDetalhe1, DocumentoCobranca documento)
        {
             // CodigoMulta becomes "2" for a positive percentage and "0" otherwise; with no fine
             // message both fields keep the record's defaults.
             var tipoMulra = 0.ToString();
             var tipoMultaEnum = "2";

            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemDeMulta = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa &&
                                                                          destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeMulta == null) return;

            registroDetalhe1.PercentualMulta = mensagemDeMulta.Percentual;
            registroDetalhe1.CodigoMulta = mensagemDeMulta.Percentual > decimal.Zero
                ? tipoMultaEnum
                : tipoMulra;
        }
        /// <summary>
        /// Concatenates "0", the portfolio padded to 3, the agency before the dash padded to 5, the
        /// account padded to 7, and the digit. For example, portfolio "09", agency "1234-5",
        /// account "98765" and digit "0" give "00090123400987650".
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0].PadLeft(5, '0');
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var digito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            // Unlike detail 2, the account is replaced here even when the document has no agency
            // of its own. Replacing the account clears the digit unless the document's account
            // contains a dash.
            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var contaECv = documento.ContaCedente.Split('-');

                    digito = string.Empty;
                    conta = contaECv[0].PadLeft(7, '0');
                    if (contaECv.Length > 1)
                    {
                        digito = contaECv[1];
                    }

                }
            }

            string identificacao = "0" + carteira + agencia + conta + digito;

            return identificacao;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoBradescoCob400TrailerFdic ObterTrailer()
        {
            // Takes the last sequence number, which equals the total number of records, the
            // trailer included.
            var registroTrailler = new BancoBradescoCob400TrailerFdic { SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>() };
            return registroTrailler;
        }

        /// <summary>
        /// Built first in CrieListaDeRegistros, so its sequence number is 1; the generation date is
        /// the current local day.
        /// </summary>
        private BancoBradescoCob400HeaderFdic ObterRegistroHeaderArquivo() => new BancoBradescoCob400HeaderFdic
        {
            Banco = "237",
            Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
            LiteralRemessa = "REMESSA",
            LiteralServico = "COBRANCA",
            TipoDeServico = "01",
            Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
            DataGeracao = DateTime.Today,
            NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
            NomeDoBanco = "BRADESCO",
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
        };

        /// <summary>
        /// Pre-increment, so the first call returns 1. Each call consumes a number, so calling it
        /// outside the record builders would leave gaps in the numbering.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        /// <summary>
        /// Maps CNPJ to "2", CPF to "1" and any other value to "0"; the caller converts the code to
        /// int.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default:
                    return "0";
            }
        }
    }
}
