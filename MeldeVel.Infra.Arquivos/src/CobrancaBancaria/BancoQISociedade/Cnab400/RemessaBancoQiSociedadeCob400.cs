/*
 * Builds the records of a 400-column collection remittance file and, once the file is written,
 * trims its detail lines in place. CrieListaDeRegistros creates one header, then for each
 * collection document a detail 1 and an optional detail 2, then one trailer, and the FileHelpers
 * MultiRecordEngine built here writes those four record types. Every record takes its sequence
 * number from one counter on the instance, so the order in which records are created is the order
 * of their numbers, and the trailer's number equals the record count. Agency, account and wallet
 * data come from ContaCorrenteCobranca, and a document flagged CendenteDifBoleto can replace
 * agency and account with its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade.Cnab400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade.Cnab400
{
    /// <summary>
    /// Supplies the engine and the record list to the base class, and holds the sequence counter,
    /// which starts at zero for a new instance and is only ever incremented.
    /// </summary>
    public class RemessaBancoQiSociedadeCob400 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Compared with documento.ValorDesconto to decide whether detail 1 gets the due date as
        /// its default discount limit date.
        /// </summary>
        private const int Zero = 0;

        /// <summary>
        /// Pre-incremented before each read, so on a new instance the first record created gets
        /// number 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoQiSociedadeCob400()
        {
            LayoutBancario = new BancoQiSociedadeCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Each object put in the list by CrieListaDeRegistros has one of these four types, so
            // the engine can pick the matching layout for every line.
            var engine = new MultiRecordEngine(
                typeof(BancoQiSociedadeCob400Header),
                typeof(BancoQiSociedadeCob400Detalhe1),
                typeof(BancoQiSociedadeCob400Detalhe2),
                typeof(BancoQiSociedadeCob400Trailer));

            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // The call order fixes the sequence numbers. For example, two documents where only the
            // first has a detail 2 give header 1, detail 1 as 2, detail 2 as 3, detail 1 as 4 and
            // trailer 5.
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        public override void CorrigirArquivosQuandoNecessario(string caminhoENomeDoArquivo)
        {
            // The whole file is read into memory and written back over the same path at the end,
            // so lines are only changed, never added or removed.
            var arquivoLinhas = File.ReadAllLines(caminhoENomeDoArquivo);
            var listaDeLinhas = new List<string>();
            foreach (var linha in arquivoLinhas)
            {
                // The first character is the record type; only type '1' lines are candidates for
                // trimming, and header, detail 2 and trailer lines are copied unchanged.
                var identificadorTransacao = linha[0];
                var ehRegistroDetalhe1 = '1' == identificadorTransacao;
                var linhaAposPadrao = linha;
                if (!ehRegistroDetalhe1)
                {
                    listaDeLinhas.Add(linhaAposPadrao);
                    continue;
                }

                // Reads the 44 characters after column 400, so every detail 1 line must be at
                // least 444 characters long for Substring to succeed.
                var informacoesPadraoBradesco = linha.Substring(400, 44).Trim();
                if (string.IsNullOrEmpty(informacoesPadraoBradesco))
                {
                    // When those trailing characters are all blank the line is cut back to the
                    // standard 400 columns; otherwise the full line is kept.
                    linhaAposPadrao = linha.Substring(0, 400);
                }

                listaDeLinhas.Add(linhaAposPadrao);
            }

            // WriteAllLines ends every line, the last one included, with the platform newline.
            File.WriteAllLines(caminhoENomeDoArquivo, listaDeLinhas);
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Each detail 1 is added before its document's optional detail 2, so a detail 2 always
            // directly follows the detail 1 of the same slip.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                // A null detail 2 means the slip has no extra discount, fine, interest, protest or other
                // message. In that case no line is written and no sequence number is used up.
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private BancoQiSociedadeCob400Detalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // Only messages whose destination is BoletoERemessa or Remessa count here; messages
            // meant only for the slip never reach the remittance.
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };
            // Skip(1) drops the first discount message because PreencherDesconto1 uses that same
            // filter to put it in detail 1. With discounts A, B and C, A goes to detail 1, B to
            // the second discount and C to the third.
            var mensagensManutencao = documento.Mensagens
                                               .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum))
                                               .Skip(1).ToList();

            var mensagens = documento.Mensagens
                                     .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum))
                                     .ToList();

            if (!mensagensManutencao.Any() && !mensagens.Any()) return null;

            var registroDetalhe2 = new BancoQiSociedadeCob400Detalhe2
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            // Dates are written as day, month and two-digit year with no separators.
            var desconto2 = mensagensManutencao.FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += desconto2.Valor;
            }

            // Only the second and third discount messages have a place in detail 2; a fourth or
            // later one is not written anywhere.
            var desconto3 = mensagensManutencao.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto3.Valor;
            }

            // Each of fine, interest and protest uses only its first matching message, going to
            // Mensagem1, Mensagem2 and Mensagem3 respectively.
            var multaMensagem = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multaMensagem != null)
            {
                // The text has accents removed and is upper-cased, then passed through
                // RemoverTagHtml before it is stored.
                registroDetalhe2.Mensagem1 = multaMensagem.Descricao.NoAccents().ToUpper().RemoverTagHtml();
            }

            var jurosMensagem = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (jurosMensagem != null)
            {
                registroDetalhe2.Mensagem2 = jurosMensagem.Descricao.NoAccents().ToUpper().RemoverTagHtml();
            }

            var protesto = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protesto != null)
            {
                registroDetalhe2.Mensagem3 = protesto.Descricao.NoAccents().ToUpper().RemoverTagHtml();
            }

            // The mensagens list holds fine, interest, protest and other messages; the first
            // Outras one fills Mensagem4.
            var mensagem = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem != null)
            {
                registroDetalhe2.Mensagem4 = mensagem.Descricao.NoAccents().ToUpper().RemoverTagHtml();
            }

            // Unlike ObterNossoNumero for detail 1, detail 2 always carries the document's own
            // number with symbols removed, never the "0" placeholder.
            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            // Only the part before '-' is kept, so an agency "1234-5" becomes "1234"; the account
            // check digit is stored in its own field instead.
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;

            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs after the account values are set, so a slip with its own cedente overrides
            // them.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);
            return registroDetalhe2;
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoQiSociedadeCob400Detalhe2 registroDetalhe2)
        {
            // Both the flag and a non-empty agency are needed; if the agency is empty the slip's
            // account is ignored too, whereas ObterIdentificacaoDaEmpresaNoBanco still applies it.
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente)) return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];
            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim())) return;
            var split = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = split[0];
            // When the slip's account has no '-', the check digit keeps the value taken from the
            // account configuration.
            if (split.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = split[1];
            }
        }

        private BancoQiSociedadeCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // The sequence number is taken inside the initializer, before ObterRegistroDetalhe2
            // runs, so detail 1 always numbers below its detail 2. DataLimiteDesconto starts as
            // the due date when there is a discount and as empty otherwise.
            var registroDetalhe1 = new BancoQiSociedadeCob400Detalhe1
            {
                IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento),
                Aceite = documento.Aceito,
                EmitenteBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                DataLimiteDesconto = documento.ValorDesconto > Zero
                                         ? documento.DataVencimento.ToString("ddMMyy")
                                         : string.Empty,
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento
            };
            // These six calls write disjoint fields, so their order among themselves does not
            // matter, but they must run after the initializer because they replace its discount,
            // interest and instruction values.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);
            PreencherChaveNfeSeNecessaio(registroDetalhe1, documento);
            return registroDetalhe1;
        }

        private void PreencherChaveNfeSeNecessaio(BancoQiSociedadeCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Only the first invoice of the document is used; with no invoice or an empty key,
            // ChaveNfe is not set.
            var notaFiscal = documento.NotasFiscais.FirstOrDefault();
            if (notaFiscal != null && !string.IsNullOrEmpty(notaFiscal.Chave))
                registroDetalhe1.ChaveNfe = notaFiscal.Chave;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // For action "01", when the bank either issues the slip or generates its number, "0"
            // is sent; for any other action, or when neither flag is set, the document's own
            // number without symbols is sent.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01"
                ? 0.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoQiSociedadeCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };
            var mensagem = documento.Mensagens
                                    .FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (mensagem == null) return;

            // The per-day bonus field is filled only when the account enables per-day discounts
            // and the message's instruction code equals the per-calendar-day discount code.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao &&
                mensagem.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                // The value is formatted with two decimals under the current culture before
                // RemovaSimbolos is applied.
                registroDetalhe1.DescontoBonificadoDia = mensagem.Valor.ToString("N2").RemovaSimbolos();
            }

            // Replaces the due-date default set in ObterRegistroDetalhe1 with the message's own
            // date and value.
            registroDetalhe1.DataLimiteDesconto = mensagem.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagem.Valor;
        }

        private void PreencherProtesto(BancoQiSociedadeCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };
            var mensagem = documento.Mensagens
                                    .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null) return;

            // A protest message overrides both document instruction codes: instruction 1 becomes
            // "06" and instruction 2 the day count with at least two digits, so 5 gives "05" and
            // 120 gives "120".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagem.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoQiSociedadeCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };
            var mensagem = documento.Mensagens
                                    .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null) return;

            // Replaces the document's JurosPorDia set in the initializer; without an interest
            // message that value stays.
            registroDetalhe1.ValorJurosDia = mensagem.Valor;
        }

        private void PreencherSacadorAvalista(BancoQiSociedadeCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Nothing is written when there is no sacador or it has no name.
            if (documento.SacadorAvalista?.Nome == null) return;

            // The document number is left-padded with zeros to 15 characters, so "12345678909"
            // gives "000012345678909"; an empty one gives fifteen zeros.
            var sacador = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
                              ? 0.ToString().PadLeft(15, '0')
                              : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

            // The name is appended directly after the 15 digits, with no separator.
            sacador = sacador + documento.SacadorAvalista?.Nome?.NoAccents()?.ToUpper();
            registroDetalhe1.SacadorAvalistaEComplemento = sacador;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null parts become empty text in the concatenation. Type "Rua", street "Flores",
            // number "10", no complement and district "Centro" give "RUA FLORES, 10 - ,CENTRO".
            var endereco = documento.Sacado.TipoDeEndereco?.NoAccents().ToUpper() + " " +
                           documento.Sacado.Endereco?.NoAccents().ToUpper() + ", " +
                           documento.Sacado.NumeroDoEndereco?.NoAccents().ToUpper() + " - " +
                           documento.Sacado.ComplementoDoEndereco?.NoAccents().ToUpper() + "," +
                           documento.Sacado.BairroDoFavorecido?.NoAccents().ToUpper();
            // The trim only removes the leading space left when TipoDeEndereco is null, or blanks
            // at the very end; separators around empty parts stay.
            endereco = endereco.Trim().TrimStart();
            return endereco;
        }

        private void PreencherMulta(BancoQiSociedadeCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var codigoSemMulta = 0.ToString();
            var codigoComMulta = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };
            var mensagemMulta = documento.Mensagens
                                         .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

            // Without a fine message, PercentualMulta and CodigoMulta keep whatever value the
            // record type gives them.
            if (mensagemMulta == null) return;
            registroDetalhe1.PercentualMulta = mensagemMulta.Percentual;
            // A percentage of 2 gives code "2"; a fine message with 0 percent gives code "0".
            registroDetalhe1.CodigoMulta = mensagemMulta.Percentual > 0M ? codigoComMulta : codigoSemMulta;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // The configuration values come first: agency before '-', padded to 5 digits; wallet
            // padded to 3; account without symbols padded to 7.
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var digitoVerificadorConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();
            
            if (documento.CendenteDifBoleto)
            {
                // A non-empty slip agency replaces the configured one, keeping only the part
                // before '-', padded to 5.
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;
                if (!string.IsNullOrEmpty((documento.ContaCedente?.Trim())))
                {
                    var split = documento.ContaCedente.Split('-');
                    // The digit is cleared before the split, so a slip account without '-'
                    // produces no check digit instead of the configured one.
                    digitoVerificadorConta = string.Empty;
                    conta = split[0].PadLeft(7, '0');
                    if (split.Length > 1)
                    {
                        digitoVerificadorConta = split[1];
                    }
                }
            }

            // The layout is "0", then the portfolio (3 digits), the agency (5), the account and
            // its check digit. For example, portfolio "9", agency "123-4", account "4567" and
            // digit "8" give "0009001230004567" followed by "8". The account from the slip's
            // cedente is padded to 7 digits too.
            var identificacaoDaEmpresaNoBanco = "0" + carteira + agencia + conta + digitoVerificadorConta;
            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }
        

        private BancoQiSociedadeCob400Trailer ObterTrailer()
        {
            // Created after all details, so its number equals the total count of records, header
            // and trailer included.
            var trailler = new BancoQiSociedadeCob400Trailer { SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>() };
            return trailler;
        }

        private BancoQiSociedadeCob400Header ObterRegistroHeaderArquivo()
        {
            // Created before any detail, so on a new instance the header always gets sequence
            // number 1. DataGeracao is the local date of the run.
            var registroHeaderArquivo = new BancoQiSociedadeCob400Header
            {
                Banco = "329",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "QISCD",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };
            return registroHeaderArquivo;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Incrementing before returning makes the first value 1 and gives each call a distinct
            // number.
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ maps to "2" and CPF to "1"; any other inscription type falls through to "0".
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
            }

            return "0";
        }
    }
}
