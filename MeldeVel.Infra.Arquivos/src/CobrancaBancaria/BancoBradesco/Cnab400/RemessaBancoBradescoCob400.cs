/*
 * Builds the record list for a Bradesco CNAB 400 collection remittance file: a header, then for
 * each collection document a type 1 detail record and, when needed, a type 2 detail record, then a
 * trailer. The base class receives the record types through CrieEngineDeGeracaoDoArquivo and the
 * ordered list through CrieListaDeRegistros. All records take their sequence number from one
 * counter held on the instance, so the order in which records are built sets their numbers. The
 * header is 1, each emitted detail follows in document order, and the trailer ends up with the
 * total record count.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static MeldeVel.Infra.Tipos.Extensoes.ConvertExtentions;
using static MeldeVel.Infra.Tipos.Extensoes.ExtensoesDeString;
using static MeldeVel.Infra.Tipos.Extensoes.StringExtentions;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400
{
    public class RemessaBancoBradescoCob400 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Compared as a decimal when checking the demonstrative's line count.
        /// </summary>
        private const int Zero = 0;

        /// <summary>
        /// Last sequence number handed out; it starts at 0 and only
        /// ObterSequencialRegistroNoArquivo changes it.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; } 

        public RemessaBancoBradescoCob400()
        {
            LayoutBancario = new BancoBradescoCob400Layout();
        }

        /// <summary>
        /// The engine writes each record with the layout of its CLR type, so every record class
        /// added to the list has to appear here.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new[] {
                typeof(BancoBradescoCob400Header),
                typeof(BancoBradescoCob400Detalhe1),
                typeof(BancoBradescoCob400Detalhe1444),
                typeof(BancoBradescoCob400Detalhe2),
                typeof(BancoBradescoCob400Trailer)
                });
        }

        /// <summary>
        /// The calls must stay in this order: header, details, trailer. Each record claims its
        /// sequence number when it is built, so any other order would number the records
        /// differently from their position in the file.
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

        /// <summary>
        /// A document with none of the extras checked in ObterRegistroDetalhe2 gets no type 2
        /// record. For example, two documents where only the second has one produce Detalhe1,
        /// Detalhe1, Detalhe2, numbered 2, 3 and 4.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        /// <summary>
        /// Returns null before claiming a sequence number, so a skipped record leaves no gap in the
        /// numbering.
        /// </summary>
        private BancoBradescoCob400Detalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
                {
                    TipoMensagemEnum.Multa,
                    TipoMensagemEnum.Juros,
                    TipoMensagemEnum.Protesto
                };

            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Skip(1) is needed because PreencherDesconto1 already writes the first discount into
            // the type 1 record. Unlike the messages below, discounts are taken whatever their
            // GerarMensagem flag.
            var descontos = documento.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum))
                .Skip(1).ToList();

            var mensagensSelecionadas = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x => x.Ordem).ToList();

            var outrasMensagens = documento.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Outras
                    && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x => x.Ordem).ToList();

            var chaveNfe = ObterChaveNfeSeNecessario(documento);
            var registarNfe = documento.GerarRegistroNotaFiscalNaRemessa == true && string.IsNullOrEmpty(chaveNfe) == false;

            // Fine, interest and protest messages alone do not cause a type 2 record to be
            // emitted. Only extra discounts, "other" messages or an invoice key to register do.
            if (descontos.Any() == false
                && outrasMensagens.Any() == false
                && registarNfe == false)
                return null;

            var registroDetalhe2 = new BancoBradescoCob400Detalhe2
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var desconto = descontos.FirstOrDefault();

            if (desconto != null)
            {
                registroDetalhe2.DataDesconto2 = desconto.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += desconto.Valor;
            }

            // This is the third discount of the document overall; any discount after it is not
            // written.
            var desconto2 = descontos.Skip(1).FirstOrDefault();

            if (desconto2 != null)
            {
                registroDetalhe2.DataDesconto3 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto2.Valor;
            }

            if (documento.BancoEmiteBoleto == true)
            {
                PreencherOutrasMensagensComDemonstrativo(documento, ref outrasMensagens);
            }

            var mensagens = new List<IMensagem>();
            mensagens.AddRange(mensagensSelecionadas);
            mensagens.AddRange(outrasMensagens);

            // Fills Mensagem1 to Mensagem4 by field name through reflection, in order: fine,
            // interest and protest by Ordem, then the other messages. With 2 selected and 3 other
            // messages, the fifth message is dropped. A name with no matching public field is
            // skipped silently.
            for (var index = 0; index < mensagens.Count; index++)
            {
                if (index > 3)
                    break;

                var nomeDoCampo = $"Mensagem{index + 1}";
                var campo = registroDetalhe2.GetType().GetField(nomeDoCampo);

                campo?.SetValue(registroDetalhe2, mensagens[index].Descricao.ToUpper().RemoverTagHtml());
            }

            registroDetalhe2.NossoNumero = ObterNossoNumero(documento);
            // Only the part before '-' is kept, so "1234-5" becomes "1234".
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Whenever the flag is set and a key exists, this replaces whatever message was placed
            // in the third slot.
            if (registarNfe)
                registroDetalhe2.Mensagem3 = chaveNfe;

            // Must run after the account fields above, because it overwrites them.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        /// <summary>
        /// Takes the list by ref because it replaces it with a filtered copy and then may insert
        /// into that copy.
        /// </summary>
        private static void PreencherOutrasMensagensComDemonstrativo(DocumentoCobranca documento, ref List<IMensagem> outrasMensagens)
        {
            // Contains is case-sensitive, so only descriptions holding the uppercased text are
            // removed.
            outrasMensagens = outrasMensagens.Where(x => !x.Descricao.Contains("Numero(s) da(s) Nota(s) e Parcela".ToUpper())).ToList();

            if (string.IsNullOrEmpty(documento.Demonstrativo))
                return;

            // Newlines become '#' before splitting, so a '#' already in the text also starts a new
            // line.
            var linhas = documento.Demonstrativo.Replace("\n", "#").RemoverTagHtml().ToUpper().Split('#');

            var linha = string.Empty;

            if (linhas.Length > (decimal)Zero)
            {
                linha = linhas[0];
            }

            // Falls back to the second line when the first is empty. For example, a text starting
            // with a newline yields "" and then the real first line.
            if (string.IsNullOrEmpty(linha) && linhas.Length > decimal.One)
            {
                linha = linhas[1];
            }

            if (string.IsNullOrEmpty(linha))
                return;

            // Inserted at the front, so the demonstrative line comes right after the fine,
            // interest and protest messages and can reach one of the four slots.
            outrasMensagens.Insert(0, new Mensagem { Descricao = linha });
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2 registroDetalhe2)
        {
            // Nothing is changed unless the document has its own agency. Here the account is never
            // overridden without it, unlike in ObterIdentificacaoDaEmpresaNoBanco.
            if (documento.CendenteDifBoleto == true && !string.IsNullOrEmpty(documento.AgenciaCedente))
            {
                registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

                if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                    return;

                var dadosContaCorrente = documento.ContaCedente.Split('-');
                registroDetalhe2.ContaCorrente = dadosContaCorrente[0];

                // Without a '-' the account's digit from the collection account is kept. For
                // example, "98765" changes the number but leaves the digit as it was.
                if (dadosContaCorrente.Length > decimal.One)
                {
                    registroDetalhe2.ContaCorrenteDigito = dadosContaCorrente[1];
                }
            }
        }

        /// <summary>
        /// The sequence number is taken inside the initializer, so this record is numbered before
        /// its type 2 record.
        /// </summary>
        private BancoBradescoCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1
            {
                IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento),
                Aceite = documento.Aceito,
                EmitenteBoleto = documento.BancoEmiteBoleto == true ? "1" : "2",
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
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento
            };

            // These run after the initializer and may overwrite its values. Juros replaces
            // ValorJurosDia, and Protesto replaces both instruction codes.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);

            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            // Yields "" when there are no invoices, the list is empty or the first invoice has no
            // key. In that case ObterRegistroDetalhe2 does not register an invoice.
            return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Uses the document's number, stripped of symbols, when neither the bank emits the
            // slip nor generates the number, or when the action is anything but "01". Otherwise it
            // sends "0". Comparing with false means a null flag does not count as false.
            return ((documento.BancoEmiteBoleto == false
                && documento.BancoGeraNossoNumero == false)
                || ContaCorrenteCobranca.AcaoRemessa != "01")
                ? documento.NossoNumero.NoSimbols() : 0.ToString();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var desconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (desconto == null)
                return;

            // With daily discount enabled on the account and a per-day code, the value goes into
            // the daily bonus field as an "N2" string. Otherwise it is sent as a limit date and an
            // amount.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && desconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = desconto.Valor.ToString("N2").RemovaSimbolos();
            }
            else
            {
                registroDetalhe1.DataLimiteDesconto = desconto.Data.ToString("ddMMyy");
                registroDetalhe1.ValorDesconto = desconto.Valor;
            }
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            // Without a protest message, the document's own instruction codes stay unless it is
            // marked to be negativated. In that case "07" is sent with its protest days, two
            // digits wide, so 5 becomes "05".
            if (protesto == null)
            {
                if (documento.ProtestoNegativacao != TipoProtestoNegativacaoEnum.Negativar)
                    return;

                registroDetalhe1.Instrucao1 = "07";
                registroDetalhe1.Instrucao2 = documento.DiasProtesto.ToString("00");

                return;
            }

            // A protest message takes precedence over the negativation setting.
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = protesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (juros == null)
                return;

            registroDetalhe1.ValorJurosDia = juros.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // A guarantor without a name is ignored even when a CPF/CNPJ is present.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            // The document number is left-padded to 15 zeros, or fifteen zeros are used when it is
            // empty. For example, "12345678901" becomes "000012345678901", and the uppercased name
            // follows it directly.
            var sacadorAvalistaCpfCnpj = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ? 0.ToString().PadLeft(15, '0') : documento.SacadorAvalista.CnpjCpf.NoSimbols()?.Trim().PadLeft(15, '0');
            var sacadorAvalistaENome = sacadorAvalistaCpfCnpj + documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = sacadorAvalistaENome;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null parts add nothing to string.Concat but their separators stay. A missing
            // complement gives "RUA X 10 -  CENTRO", with two spaces.
            var enderecoCompleto = new[]
            {
                documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
                " - ",
                documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()
            };

            var result = string.Concat(enderecoCompleto).Trim();
            result = result.TrimStart();

            return result;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            string codigoMulta = 0.ToString();
            string codigoMultaBloqueto = "2";

            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

            if (multa == null)
                return;

            registroDetalhe1.PercentualMulta = multa.Percentual;
            // A positive percentage such as 2.00 sends code "2"; zero sends "0".
            registroDetalhe1.CodigoMulta = multa.Percentual > decimal.Zero ? codigoMultaBloqueto : codigoMulta;
        }

        /// <summary>
        /// Builds "0" plus the wallet (3 digits), agency (5), account (7) and digit. For example,
        /// wallet "9", agency "1234-5", account "12345" and digit "6" give "00090123400123456".
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');

            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var contaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols()?.PadLeft(7, '0');
            var contaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto == true)
            {
                // The document's agency is padded like the account's. The document's account is
                // taken before '-' and padded to 7 digits.
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var dadosContaCorrente = documento.ContaCedente.Split('-');
                    // The digit is cleared before splitting, so a document account with no '-'
                    // sends no digit at all. The detail 2 record keeps the account's digit in that
                    // case.
                    contaCorrenteDigito = string.Empty;
                    contaCorrente = dadosContaCorrente[0].PadLeft(7, '0');
                    if (dadosContaCorrente.Length > decimal.One)
                    {
                        contaCorrenteDigito = dadosContaCorrente[1];
                    }
                }
            }

            var orgBc = $"0{carteira}{agencia}{contaCorrente}{contaCorrenteDigito}";
            return orgBc;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailer = ObterTrailer();
            listaDeRegistros.Add(registroTrailer);
        }

        /// <summary>
        /// Built last, so its number equals the total count of records in the list.
        /// </summary>
        private BancoBradescoCob400Trailer ObterTrailer()
        {
            var trailer = new BancoBradescoCob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailer;
        }

        private BancoBradescoCob400Header ObterRegistroHeaderArquivo()
        {
            // Built first, so its sequence number is always 1. DataGeracao is the current date at
            // generation time.
            var header = new BancoBradescoCob400Header
            {
                Banco = "237",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = ExtensoesDeString.RemovaEspacos(ContaCorrenteCobranca.CodigoConvenio).RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

            return header;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Increments before returning, so the first call gives 1 and each call consumes a
            // number.
            return SequencialRegistroArquivo += 1;
        }

        /// <summary>
        /// Maps CNPJ to "2" and CPF to "1". Any other value gives "0", which the caller converts to
        /// an int.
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
