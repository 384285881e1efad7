/*
 * Builds a Bradesco CNAB 400 charge remittance file as a FileHelpers multi-record list. The base
 * class is expected to call CrieEngineDeGeracaoDoArquivo and CrieListaDeRegistros. The list is one
 * header, then for each charge document a detail 1 record and an optional detail 2 record, then
 * one trailer. Every record takes its sequence number from a single counter on the instance, so
 * the numbering follows the order in which records are created. On a fresh instance the trailer's
 * number equals the record count. Message lists on each document decide discounts, fine, interest,
 * protest and the text lines.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400LSI
{
    public class RemessaBancoBradescoCob400LsInt : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Counter behind ObterSequencialRegistroNoArquivo. It starts at 0 on a new instance and is
        /// only ever incremented.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400LsInt()
        {
            LayoutBancario = new BancoBradescoCob400LayoutLsInt();
        }
        /// <summary>
        /// The engine must know every record class that can appear in the list. Detalhe1444 is
        /// included because ObterRegistroDetalhe1 can return it in place of Detalhe1.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var recordTypes = new Type[]
            {
                typeof (BancoBradescoCob400HeaderLsInt),
                typeof (BancoBradescoCob400Detalhe1LsInt),
                typeof (BancoBradescoCob400Detalhe2LsInt),
                typeof (BancoBradescoCob400Detalhe1444LsInt),
                typeof (BancoBradescoCob400TrailerLsInt)
            };

            return new MultiRecordEngine(recordTypes);
        }
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The call order fixes the sequence numbers: the header gets 1, the details follow in
            // document order, and the trailer gets the last number.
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
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // Detail 1 is built before detail 2, so for the first document detail 1 gets 2 and
                // detail 2, if present, gets 3.
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if(registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
                
            }

        }
        /// <summary>
        /// Returns null when the document has no second or third discount and no fine, interest,
        /// protest or other message aimed at the remittance. In that case no sequence number is
        /// consumed, so the numbering stays gapless.
        /// </summary>
        private BancoBradescoCob400Detalhe2LsInt ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };

            var destinoMensagenm = new List<DestinoMensagenEnum> {
                        DestinoMensagenEnum.BoletoERemessa,
                        DestinoMensagenEnum.Remessa
                    };

            // The first qualifying discount is skipped because PreencherDesconto1 writes it into
            // detail 1 using the same filter. For discounts A, B, C and D: A goes to detail 1, B
            // becomes desconto 2, C becomes desconto 3, and D is not written.
            var descontos = documento.Mensagens
                .Where(x =>
                    x.TipoEnum == TipoMensagemEnum.Desconto &&
                    destinoMensagenm.Contains(x.DestinoEnum))
                .Skip(1).ToList();

            var demaisMensagens = documento.Mensagens
                .Where(x =>
                    tiposDeMensagens.Contains(x.TipoEnum) &&
                    destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // This check must come before the sequence number is taken below.
            if (!descontos.Any() && !demaisMensagens.Any())
                return null;

            var registroDetalhe2 = new BancoBradescoCob400Detalhe2LsInt()
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var desconto2 = descontos.FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += desconto2.Valor;
            }

            // The second element of the already-skipped list, which is the third qualifying
            // discount overall.
            var desconto3 = descontos.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto3.Valor;
            }

            // Each message slot takes the first matching message of its type. The text is
            // uppercased with HTML tags stripped. Slots with no match keep the record's defaults.
            var mensagemMulta = demaisMensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemMulta != null)
            {
                registroDetalhe2.Mensagem1 = mensagemMulta.Descricao.ToUpper().RemoverTagHtml();
            }

            var jurosMensagem = demaisMensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (jurosMensagem != null)
            {
                registroDetalhe2.Mensagem2 = jurosMensagem.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemProtesto = demaisMensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemProtesto != null)
            {
                registroDetalhe2.Mensagem3 = mensagemProtesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemOutras = demaisMensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemOutras != null)
            {
                registroDetalhe2.Mensagem4 = mensagemOutras.Descricao.ToUpper().RemoverTagHtml();
            }

            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            // Only the part before the first dash is used, so an agency of "1234-5" becomes
            // "1234".
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs last so it can overwrite the agency, account and digit set just above.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }
        /// <summary>
        /// Replaces the agency only when the document is flagged CendenteDifBoleto and has its own
        /// AgenciaCedente. The account is replaced only if ContaCedente is not blank. The digit is
        /// replaced only if the account has a dash. Otherwise the charging account's digit set
        /// earlier is kept, unlike ObterIdentificacaoDaEmpresaNoBanco, which clears it.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2LsInt registroDetalhe2)
        {
            if (documento.CendenteDifBoleto && !string.IsNullOrEmpty(documento.AgenciaCedente))
            {
                registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var contaEDigito = documento.ContaCedente.Split('-');
                    registroDetalhe2.ContaCorrente = contaEDigito[0];
                    if (contaEDigito.Length > 1)
                    {
                        registroDetalhe2.ContaCorrenteDigito = contaEDigito[1];
                    }
                }
            }
        }
        private BancoBradescoCob400Detalhe1LsInt ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // When GerarRegistroNotaFiscalNaRemessa is set, the Detalhe1444 variant is created so
            // it can carry the invoice key. The rest of the method fills it through the Detalhe1
            // type.
            var registroDetalhe1 = !documento.GerarRegistroNotaFiscalNaRemessa
                ? new BancoBradescoCob400Detalhe1LsInt()
                : new BancoBradescoCob400Detalhe1444LsInt()
                {
                    ChaveNfe = ObterChaveNfeSeNecessario(documento)
                };

            registroDetalhe1.IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento);

            registroDetalhe1.Aceite = documento.Aceito;
            // "1" when the bank emits the slip, "2" otherwise.
            registroDetalhe1.EmitenteBoleto = documento.BancoEmiteBoleto ? "1" : "2";
            registroDetalhe1.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;
            // These two codes may be overwritten by PreencherProtesto below.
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

            // The vencimento date is used as the discount limit only when ValorDesconto is
            // positive; otherwise the field is empty. PreencherDesconto1 may replace both this
            // date and the value.
            registroDetalhe1.DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            registroDetalhe1.Especie = documento.TipoDocumento;
            // Taken after the header's number and before this document's detail 2, which keeps the
            // file ordering monotonic.
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();

            // PreencherJuros replaces this with the interest message value when one exists.
            registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
            registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;

            // Order matters because these helpers overwrite fields assigned above. The discount
            // message replaces the limit date and value, the interest message replaces
            // ValorJurosDia, and a protest message replaces both instruction codes.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }
        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            // Empty string when NotasFiscais is null or empty; otherwise the key of the first
            // invoice.
            return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
        }
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // When the bank emits the slip or generates nosso número and AcaoRemessa is "01", "0"
            // is sent. In every other case the document's own number without symbols is sent.
            var nossoNumeroGerado = documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero;
            var semRegistro = ContaCorrenteCobranca.AcaoRemessa == "01";
            return (nossoNumeroGerado) && semRegistro ? 0.ToString() : documento.NossoNumero.NoSimbols();
        }
        private void PreencherDesconto1(BancoBradescoCob400Detalhe1LsInt registroDetalhe1, DocumentoCobranca documento)
        {
            // The first discount message aimed at Remessa or BoletoERemessa is detail 1's
            // discount. ObterRegistroDetalhe2 skips this same message.
            var todosTiposDesconto = documento.Mensagens
                .FirstOrDefault(m=>m.TipoEnum == TipoMensagemEnum.Desconto &&
                            (m.DestinoEnum == DestinoMensagenEnum.Remessa || m.DestinoEnum == DestinoMensagenEnum.BoletoERemessa));
            
            var descontoMensagem = todosTiposDesconto;
            
            if (descontoMensagem == null)
                return;

            // Both conditions are needed: the charging account must allow a per-day discount, and
            // the message's CodigoInstrucao must be the per-calendar-day code. Only then is the
            // daily value also written, formatted with two decimals before symbols are removed.
            var descontoGenericoDia = ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao
                                      && descontoMensagem.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>();
            
            if (descontoGenericoDia)
            {
                registroDetalhe1.DescontoBonificadoDia = descontoMensagem.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = descontoMensagem.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = descontoMensagem.Valor;
        }
        private void PreencherProtesto(BancoBradescoCob400Detalhe1LsInt registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> {
                        DestinoMensagenEnum.BoletoERemessa,
                        DestinoMensagenEnum.Remessa
                    };

            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protesto == null)
                return;

            // A protest message forces instruction 1 to "06" and puts its day count, zero-padded
            // to two digits, in instruction 2. For example, 5 days becomes "05".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = protesto.DiasAplicar.ToString("00");
        }
        private void PreencherJuros(BancoBradescoCob400Detalhe1LsInt registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> {
                        DestinoMensagenEnum.BoletoERemessa,
                        DestinoMensagenEnum.Remessa
                    };

            // Only the first interest message counts; its value replaces the JurosPorDia copied
            // earlier.
            var jurosMensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (jurosMensagem == null)
                return;

            registroDetalhe1.ValorJurosDia = jurosMensagem.Valor;
        }
        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1LsInt registroDetalhe1, DocumentoCobranca documento)
        {
            // Does nothing unless the guarantor has a name.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            // The CNPJ/CPF without symbols, left-padded with zeros to 15 characters, with fifteen
            // zeros when it is blank. The uppercased name is appended to it. For example,
            // "12345678901" and "NOME" give "000012345678901NOME".
            var docSacadorAvalista = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ? 0.ToString().PadLeft(15, '0') : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');
            registroDetalhe1.SacadorAvalistaEComplemento = docSacadorAvalista;
            registroDetalhe1.SacadorAvalistaEComplemento += documento.SacadorAvalista?.Nome?.ToUpper();
        }
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null parts become empty text without breaking the literal separators. For example,
            // type "RUA", street "DAS FLORES", number "10", an empty complement and district
            // "CENTRO" give "RUA DAS FLORES, 10 - ,CENTRO". Trim removes the leading space left
            // when the type is missing.
            var enderecoCompletoSacado =  (
                    $"{documento.Sacado.TipoDeEndereco?.NoAccents()} " +
                    $"{documento.Sacado?.Endereco?.NoAccents()}" +
                    $", {documento.Sacado.NumeroDoEndereco?.NoAccents()}" +
                    $" - {documento.Sacado.ComplementoDoEndereco?.NoAccents()}" +
                    $",{documento.Sacado.BairroDoFavorecido?.NoAccents()}")
                    .Trim().TrimStart();
            return enderecoCompletoSacado;
        }
        private void PreencherMulta(BancoBradescoCob400Detalhe1LsInt registroDetalhe1, DocumentoCobranca documento)
        {
            var codigoPercentualMultaNaoPreenchida = 0.ToString();
            var caraterParaAplicarMultaPercentual = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum> {
                        DestinoMensagenEnum.BoletoERemessa,
                        DestinoMensagenEnum.Remessa
                    };

            var multaMensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multaMensagem == null)
                return;

            registroDetalhe1.PercentualMulta = multaMensagem.Percentual;
            // Any positive percentage sets the code to "2"; a zero or negative percentage sets it
            // to "0". For example, 2.00 gives "2" and 0 gives "0".
            registroDetalhe1.CodigoMulta = multaMensagem.Percentual > decimal.Zero ? caraterParaAplicarMultaPercentual : codigoPercentualMultaNaoPreenchida;

        }
        /// <summary>
        /// Concatenates "0", the carteira padded to 3, the agency padded to 5, the account padded
        /// to 7 and the digit. When CendenteDifBoleto is set, the document's own agency and account
        /// take priority where present.
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');

            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var digito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;
                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var contaEDigito = documento.ContaCedente.Split('-');
                    // With a document account present, the digit is cleared first, so an account
                    // with no dash yields no digit at all.
                    digito = string.Empty;
                    conta = contaEDigito[0].PadLeft(7, '0');
                    if(contaEDigito.Length > 1)
                    {
                        digito = contaEDigito[1];
                    }
                }
            }

            // Example: carteira "9", agency "1234-5", account "12345" and digit "6" give "0" +
            // "009" + "01234" + "0012345" + "6" = "00090123400123456".
            var identificacaoEmpresa = ("0" + carteira + agencia + conta + digito);
            return identificacaoEmpresa;
        }
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailerArquivo = ObterTrailer();
            listaDeRegistros.Add(registroTrailerArquivo);
        }
        private BancoBradescoCob400TrailerLsInt ObterTrailer()
        {
            var registroTrailerArquivo = new BancoBradescoCob400TrailerLsInt
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
                
            };
            return registroTrailerArquivo;
        }
        private BancoBradescoCob400HeaderLsInt ObterRegistroHeaderArquivo()
        {
            // Built first, so its SequencialArquivo is "1". DataGeracao is the current local date.
            var headerArquivoRemessa = new BancoBradescoCob400HeaderLsInt
            {
                Banco = "237",
                Operacao = Arquivos.EnumTipoDeArquivo.Remessa.To<int>(),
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
            return headerArquivoRemessa;

        }
        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment, so the first call returns 1 and each later call returns the next
            // integer.
            return ++SequencialRegistroArquivo;
        }
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ maps to "2", CPF maps to "1", and any other value maps to "0". The caller
            // converts the result to int.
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
