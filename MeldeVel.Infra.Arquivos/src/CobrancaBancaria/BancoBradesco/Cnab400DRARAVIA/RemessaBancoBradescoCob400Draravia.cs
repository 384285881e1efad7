/*
 * Builds the Bradesco CNAB 400 collection remittance as a list of record objects, plus the
 * FileHelpers engine that writes them, from the base class's ContaCorrenteCobranca.
 * CrieListaDeRegistros adds one header. For each collection document it then adds a type 1 detail
 * (or its 1444 variant carrying a nota fiscal key), an optional type 2 detail and a type 6 detail,
 * and last a trailer. Each record takes its SequencialArquivo from one instance counter at the
 * moment it is built, so the order of the Obter calls decides the numbering. Discount, fine,
 * interest and protest messages aimed at the remittance override the document's plain field
 * values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA
{
    public class RemessaBancoBradescoCob400Draravia : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = default(int);

        /// <summary>
        /// Running record number shared by all record builders. It starts at zero when the object
        /// is constructed and nothing here resets it, so a second build of the list on the same
        /// instance continues from where the first stopped.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Draravia()
        {
            LayoutBancario = new BancoBradescoCob400LayoutDraravia();
        }

        /// <summary>
        /// The engine needs the record classes of the mixed list so it can write each object with
        /// its own layout.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderDraravia),
                typeof(BancoBradescoCob400Detalhe1Draravia),
                typeof(BancoBradescoCob400Detalhe1444Draravia),
                typeof(BancoBradescoCob400Detalhe2Draravia),
                typeof(BancoBradescoCob400Detalhe3Draravia),
                typeof(BancoBradescoCob400Detalhe6Draravia),
                typeof(BancoBradescoCob400Detalhe7Draravia),
                typeof(BancoBradescoCob400TrailerDraravia)
                );
        }
        /// <summary>
        /// The order of the three calls is the numbering order: the header gets 1, the documents'
        /// records follow in the order they are added, and the trailer gets the last number.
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
            // For each document the records are built and numbered in a fixed order: detail 1,
            // then detail 2 if present, then detail 6. For example, two documents with no type 2
            // records give header 1, documents 2–3 and 4–5, and trailer 6.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                // Null when the document has neither a second or third discount nor a fine,
                // interest, protest or other message for the remittance; nothing is added and no
                // sequence number is used.
                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);

                // ObterRegistroDetalhe6 always builds a record and always consumes a sequence
                // number.
                var registroDetalhe6 = ObterRegistroDetalhe6(documento);
                if (registroDetalhe6 != null)
                    listaDeRegistros.Add(registroDetalhe6);
            }
        }

        private BancoBradescoCob400HeaderDraravia ObterRegistroHeaderArquivo()
        {
            // SequencialArquivo here is always 1, because the header is the first record built.
            var registroHeader = new BancoBradescoCob400HeaderDraravia
            {
                Banco = "237",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                CodigoEmpresa = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

            return registroHeader;
        }

        private BancoBradescoCob400Detalhe1Draravia ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            BancoBradescoCob400Detalhe1Draravia registroDetalhe1;

            // The 1444 class is assigned to a type 1 variable, so every field set below applies to
            // both variants. Only the 1444 variant gets ChaveNfe.
            if (!documento.GerarRegistroNotaFiscalNaRemessa)
                registroDetalhe1 = new BancoBradescoCob400Detalhe1Draravia();
            else
            {
                registroDetalhe1 = new BancoBradescoCob400Detalhe1444Draravia();
                ((BancoBradescoCob400Detalhe1444Draravia)registroDetalhe1).ChaveNfe = ObterChaveNfeSeNecessario( documento );
            }

            // These plain assignments come first on purpose. The Preencher calls below replace
            // discount date and value, interest, and both instructions when a matching message
            // exists.
            registroDetalhe1.IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento);
            registroDetalhe1.Aceite = documento.Aceito;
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
            // A default for when no discount message exists: the due date as ddMMyy, or an empty
            // string when ValorDesconto is zero or negative. PreencherDesconto1 replaces both
            // fields when it finds a message.
            registroDetalhe1.DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            registroDetalhe1.Especie = documento.TipoDocumento;
            // Taken before detail 2 and detail 6 are built, so detail 1 always gets the lowest
            // number of its document's records.
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
            registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;
            
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);
            return registroDetalhe1;
        }

        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            // Yields an empty string when the list is null or empty, or when the first nota fiscal
            // has no key. Only the first nota fiscal is used.
            return documento.NotasFiscais?.FirstOrDefault()?.Chave??"";
        }

        private BancoBradescoCob400Detalhe2Draravia ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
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
                DestinoMensagenEnum.Remessa
            };

            // The first remittance discount message goes to detail 1 through PreencherDesconto1,
            // so it is skipped here. With three such messages, the second fills DataDesconto2 and
            // the third fills DataDesconto3; a fourth is not written anywhere.
            var mensagensDesconto = documento.Mensagens.Where(
                x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum))
                .Skip(1).ToList();

            // Fine, interest, protest and other messages are collected; the first other one goes
            // to Mensagem4.
            var mensagensRemessa = documento.Mensagens.Where(
                x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum))
                .ToList();

            // This check runs before any sequence number is taken, so a skipped detail 2 leaves no
            // gap in the numbering.
            if (!mensagensDesconto.Any() && !mensagensRemessa.Any())
                return null;

            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Draravia
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var desconto2 = mensagensDesconto.FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += desconto2.Valor;
            }

            var desconto3 = mensagensDesconto.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto3.Valor;
            }

            // Only the first message of each type is used; a second fine message, for example, is
            // ignored. Mensagem1 to Mensagem4 stay unset when no message of that type exists.
            var multa = mensagensRemessa
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa != null)
            {
                registroDetalhe2.Mensagem1 = multa.Descricao.ToUpper().RemoverTagHtml();
            }

            var juros = mensagensRemessa
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros != null)
            {
                registroDetalhe2.Mensagem2 = juros.Descricao.ToUpper().RemoverTagHtml();
            }

            var protesto = mensagensRemessa
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protesto != null)
            {
                registroDetalhe2.Mensagem3 = protesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var outras = mensagensRemessa
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (outras != null)
            {
                registroDetalhe2.Mensagem4 = outras.Descricao.ToUpper().RemoverTagHtml();
            }

            // Unlike detail 1 and detail 6, this record takes the document's number directly and
            // not through ObterNossoNumero. It can therefore hold the document's number while the
            // other two hold "0".
            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            // Only the part before the first hyphen is kept: "1234-5" becomes "1234", and a value
            // with no hyphen is kept whole.
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs after the company's agency, account and digit are set, so that a document-level
            // cedente can overwrite them.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        private BancoBradescoCob400Detalhe6Draravia ObterRegistroDetalhe6(DocumentoCobranca documento)
        {
            var registroDetalhe6 = new BancoBradescoCob400Detalhe6Draravia
            {
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                NossoNumero = ObterNossoNumero(documento),
                Carteira = documento.Carteira,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            return registroDetalhe6;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Draravia registroDetalhe1, DocumentoCobranca documento)
        {
            if (documento.SacadorAvalista?.Nome == null)
                return;

            // A missing CNPJ/CPF becomes "0", padded to fifteen zeros. PadLeft only adds zeros, so
            // a 14-character document becomes 15 characters with one leading zero, and a longer
            // one is not cut. The upper-cased name is then appended directly after it.
            var sacadorAvalistaEComplemento = (documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()
                    ?? 0.ToString()).PadLeft(15, '0');
            sacadorAvalistaEComplemento += documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = sacadorAvalistaEComplemento;
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento,
            BancoBradescoCob400Detalhe2Draravia registroDetalhe2)
        {
            // Nothing is changed unless the document has a different cedente and its own agency.
            // An account is applied only after the agency has been applied.
            if (!documento.CendenteDifBoleto || String.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var conta = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = conta[0];

            // The digit is replaced only when the account has a hyphen. "1234-5" gives account
            // "1234" and digit "5"; "1234" keeps the company's digit. Here the account is not
            // padded.
            if ((decimal)conta.Length > decimal.One)
            {
                registroDetalhe2.ContaCorrenteDigito = conta[1];
            }
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Gives "0" only when the remittance action is "01" and the bank either issues the
            // boleto or generates the number. In every other case the document's own number is
            // used after NoSimbols.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero)
                    && ContaCorrenteCobranca.AcaoRemessa == "01" ? "0".ToString() : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Draravia registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagemDesconto = documento.Mensagens.FirstOrDefault(
                        m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (mensagemDesconto == null)
                return;

            // DescontoBonificadoDia is filled only when the account enables per-day anticipation
            // discount and the message's instruction code equals the per-calendar-day discount
            // value. The value is formatted with two decimals and then passed through
            // RemovaSimbolos.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && mensagemDesconto.CodigoInstrucao.To<int>()
                .Equals(TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>()))
            {
                registroDetalhe1.DescontoBonificadoDia = mensagemDesconto.Valor.ToString("N2").RemovaSimbolos();
            }

            // These two assignments replace the defaults set from the document's due date and
            // ValorDesconto, even when the message value is zero.
            registroDetalhe1.DataLimiteDesconto = mensagemDesconto.Data.ToString("ddMMyy");

            registroDetalhe1.ValorDesconto = mensagemDesconto.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Draravia registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            IMensagem mensagemProtesto = documento.Mensagens.FirstOrDefault(
                            x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemProtesto == null)
                return;

            // A protest message replaces both instruction codes set from the document. Instrucao2
            // carries the days with at least two digits, so 5 becomes "05" and 120 stays "120".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagemProtesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Draravia registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagemJuros = documento.Mensagens.FirstOrDefault(
                            x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            
            if (mensagemJuros == null)
                return;
            
            // Replaces the value set from the document's JurosPorDia only when an interest message
            // targets the remittance.
            registroDetalhe1.ValorJurosDia = mensagemJuros.Valor;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // string.Concat treats null parts as empty, but the separators are always added. For
            // example, "RUA", "FLORES", "10", no complement and "CENTRO" give "RUA FLORES, 10 -
            // ,CENTRO".
            var enderecoCompleto = new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents(),
                " ",
                documento.Sacado?.Endereco?.NoAccents(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents(),
                ",",
                documento.Sacado.BairroDoFavorecido?.NoAccents()
            };

            var enderecoSacado = string.Concat(enderecoCompleto).Trim();
            enderecoSacado = enderecoSacado.TrimStart();

            return enderecoSacado;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Draravia registroDetalhe1, DocumentoCobranca documento)
        {
            const string semMulta = "0";
            const string comMulta = "2";

            var destinoMensagenm = new List<DestinoMensagenEnum>()
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

            var mensagemProtesto = documento.Mensagens.FirstOrDefault(
                m => m.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(m.DestinoEnum));

            if (mensagemProtesto == null)
                return;

            // The message's percentage is written even when it is zero. In that case CodigoMulta
            // is "0"; a percentage of 2 gives "2".
            registroDetalhe1.PercentualMulta = mensagemProtesto.Percentual;
            registroDetalhe1.CodigoMulta = mensagemProtesto.Percentual > 0 ? comMulta : semMulta;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // The identification is "0", then the carteira padded to 3, the agency padded to 5,
            // the account padded to 7, and then the digit. Carteira "9", agency "1234-5", account
            // "67890" and digit "1" give "00090123400678901". PadLeft does not cut longer values.
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');

            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var digitoDaConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                // A document with a different cedente but no agency of its own keeps the company
                // agency.
                agencia = !String.IsNullOrEmpty(documento.AgenciaCedente)
                ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0')
                : agencia;

                // A document-level account replaces the company account and digit. That account is
                // padded to 7 digits too, and it has no digit when it contains no hyphen.
                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var cedenteConta = documento.ContaCedente.Split('-');
                    // The company digit is cleared first. A document account without a hyphen
                    // therefore ends with no digit, unlike detail 2, which keeps the company's
                    // digit in that case.
                    digitoDaConta = string.Empty;
                    conta = cedenteConta[0].PadLeft(7, '0');

                    if ((decimal)cedenteConta.Length > decimal.One)
                    {
                        digitoDaConta = cedenteConta[1];
                    }
                }
            }

            var identificacaoDaEmpresaNoBanco =
                string.Concat("0", carteira, agencia, conta, digitoDaConta);

            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();

            listaDeRegistros.Add(trailler);
        }

        private BancoBradescoCob400TrailerDraravia ObterTrailer()
        {
            var trailer = new BancoBradescoCob400TrailerDraravia
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailer;
        }

        /// <summary>
        /// Pre-increment: the first call returns 1, and each call uses up one number, even for a
        /// record that is later discarded.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // The code returned here is converted to int at the detail 1 call site. A CNPJ gives
            // 2, a CPF gives 1, and any other value gives 0.
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default:
                    return "0"; //Não identificado.
            }
        }
    }
}
