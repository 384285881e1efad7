/*
 * Builds the records of a fixed-width bank billing remittance file and the FileHelpers
 * MultiRecordEngine that writes them, using the account data in ContaCorrenteCobranca.
 * CrieListaDeRegistros adds one header first. Then, for each billing document, it adds a type-1
 * detail record, an optional type-2 record for extra discounts and messages, and an optional
 * type-4 record for the first invoice. A trailer comes last. Every record takes its sequence
 * number from the shared counter SequencialRegistroArquivo, which only this class can change and
 * which is never reset, so records must be built in writing order, and a second list built on the
 * same instance keeps counting from where the first stopped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PIN.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PIN
{
    public class RemessaBancoBradescoCob400Pine : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Used as the threshold for a positive discount and as the text "0" returned for the nosso
        /// número.
        /// </summary>
        private const int Zero = 0;

        /// <summary>
        /// Starts at 0, so the first record built (the header) gets sequence 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        #region Construtores

        public RemessaBancoBradescoCob400Pine()
        {
            LayoutBancario = new BancoBradescoCob400LayoutPine();
        }

        #endregion

        /// <summary>
        /// The registered types must match the record classes placed in the list by
        /// CrieListaDeRegistros.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine
            (
                typeof(BancoBradescoCob400HeaderPine),
                typeof(BancoBradescoCob400Detalhe1Pine),
                typeof(BancoBradescoCob400Detalhe2Pine),
                typeof(BancoBradescoCob400Detalhe4Pine),
                typeof(BancoBradescoCob400TrailerPine)
            );
        }

        /// <summary>
        /// Example: two documents, the first with messages and an invoice and the second with
        /// neither, give header 1, detail1 2, detail2 3, detail4 4, detail1 5, trailer 6.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        #region Header

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(registroHeaderArquivo);
        }



        #endregion

        #region Registros

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // The per-document order of detail 1, then 2, then 4 is also the numbering order,
            // because each record draws its sequence number when it is built.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);

                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);

                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);

                var registroDetalhe4 = ObterRegistroDeltalhe2NotaFiscal(documento);

                if (registroDetalhe4 != null)
                    listaDeRegistros.Add(registroDetalhe4);
            }
        }

        /// <summary>
        /// Only the first invoice is used and any others are ignored; the null check comes before
        /// the sequence number is drawn, so a document without invoices leaves no gap.
        /// </summary>
        private BancoBradescoCob400Detalhe4Pine ObterRegistroDeltalhe2NotaFiscal(DocumentoCobranca documento)
        {
            var notaFiscal = documento.NotasFiscais.FirstOrDefault();

            if (notaFiscal == null)
                return null;

            var registro = new BancoBradescoCob400Detalhe4Pine
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NotaFiscal = notaFiscal.Numero,
                ValorNota = notaFiscal.ValorNota,
                DataEmissao = notaFiscal.DataEmissao,
                ChaveAcesso = notaFiscal.Chave
            };

            return registro;
        }

        private BancoBradescoCob400Detalhe2Pine ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };

            // Messages count only if they are meant for the remittance, either alone or together
            // with the bank slip.
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Skip(1) leaves the first discount to PreencherDesconto1, which uses the same filter;
            // with three discounts the second becomes discount 2 here, the third discount 3, and
            // any further ones are dropped.
            var mensagensDesconto = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();

            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // Returning before the sequence number is drawn keeps the numbering without gaps when
            // no type-2 record is needed.
            if (!mensagensDesconto.Any() && !mensagens.Any())
                return null;

            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Pine
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };

            var mensagemDesconto2 = mensagensDesconto.FirstOrDefault();

            if (mensagemDesconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = mensagemDesconto2.Data.ToString("ddMMyy");

                registroDetalhe2.ValorDesconto2 += mensagemDesconto2.Valor;
            }
            var mensagemDesconto3 = mensagensDesconto.Skip(1).FirstOrDefault();

            if (mensagemDesconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = mensagemDesconto3.Data.ToString("ddMMyy");

                registroDetalhe2.ValorDesconto3 = mensagemDesconto3.Valor;
            }

            // The first message of each type fills a fixed slot: fine in Mensagem1, interest in 2,
            // protest in 3 and other in 4, each uppercased with HTML tags removed.
            var mensagemMulta = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemMulta != null)
            {
                registroDetalhe2.Mensagem1 = mensagemMulta.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemJuros = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemJuros != null)
            {
                registroDetalhe2.Mensagem2 = mensagemJuros.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemProtesto = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemProtesto != null)
            {
                registroDetalhe2.Mensagem3 = mensagemProtesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemOutras = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemOutras != null)
            {
                registroDetalhe2.Mensagem4 = mensagemOutras.Descricao.ToUpper().RemoverTagHtml();
            }

            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();

            // Only the part before the hyphen is kept: "1234-5" becomes "1234".
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];

            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;

            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];

            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs last so the document's own cedente data can replace the account defaults set
            // above.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        #region Metodos Auxiliares PreencherRegistro2

        /// <summary>
        /// The agency is replaced whenever the document has one, even if its account is empty; an
        /// account "12345-6" gives ContaCorrente "12345" and digit "6", and without a hyphen the
        /// account's default digit remains.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento,
            BancoBradescoCob400Detalhe2Pine registroDetalhe2)
        {
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var cedente = documento.ContaCedente.Split('-');

            registroDetalhe2.ContaCorrente = cedente[0];

            if (cedente.Length > Decimal.One)
            {
                registroDetalhe2.ContaCorrenteDigito = cedente[1];
            }
        }


        #endregion

        private BancoBradescoCob400Detalhe1Pine ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // DataLimiteDesconto is the due date when ValorDesconto is above zero and is empty
            // otherwise; EmitenteBoleto is "1" when the bank issues the slip and "2" otherwise; an
            // unknown payer inscription type becomes 0.
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Pine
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

                ////Tipo de Inscrição do Pagador -> 01 = CPF; 02 = CNPJ
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),

                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),

                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),

                Endereco = ObterEnderecoCompletoSacado(documento),

                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),

                DataLimiteDesconto = documento.ValorDesconto > Zero ? documento.DataVencimento.ToString("ddMMyy") : "",

                ValorDesconto = documento.ValorDesconto,

                Especie = documento.TipoDocumento,

                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),

                ValorJurosDia = documento.JurosPorDia,

                ValorAbatimento = documento.ValorAbatimento
            };

            // These run after the initializer and can overwrite its values: the first discount
            // replaces DataLimiteDesconto and ValorDesconto, a protest message replaces both
            // instructions, and an interest message replaces ValorJurosDia.
            PreencherDesconto1(registroDetalhe1, documento);

            PreencherMulta(registroDetalhe1, documento);

            PreencherJuros(registroDetalhe1, documento);

            PreencherProtesto(registroDetalhe1, documento);

            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        /// <summary>
        /// Gives "0" only when the action code is "01" and either the bank issues the slip or the
        /// bank generates the number; otherwise the document's nosso número is used with its
        /// symbols removed.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero)
                   && ContaCorrenteCobranca.AcaoRemessa == "01" ? Zero.ToString() : documento.NossoNumero.NoSimbols();
        }

        #region Métodos Auxiliares PreencherRegistro1

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Pine registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            var mensagemDesconto1 = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (mensagemDesconto1 == null)
                return;

            // The per-day bonus is set only when the account uses per-day discounts and the
            // message's instruction code equals DescontoValorPorDiaCorrido. The value is formatted
            // with two decimals in the current culture, then passed through RemovaSimbolos.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && mensagemDesconto1.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = mensagemDesconto1.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = mensagemDesconto1.Data.ToString("ddMMyy");

            registroDetalhe1.ValorDesconto = mensagemDesconto1.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Pine registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagem = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            // Protest sets instruction 1 to "06" and puts the day count in instruction 2 with at
            // least two digits, so 5 days becomes "05".
            registroDetalhe1.Instrucao1 = "06";

            registroDetalhe1.Instrucao2 = mensagem.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Pine registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagem = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            // Replaces the JurosPorDia value set in the initializer.
            registroDetalhe1.ValorJurosDia = mensagem.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Pine registroDetalhe1, DocumentoCobranca documento)
        {
            // With no guarantor name nothing is written, even if a CNPJ/CPF exists.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            // The ID is trimmed and left-padded with zeros to 15 characters, or is 15 zeros when
            // missing; the uppercased name then follows it, so "12345678909" and "Nome" give
            // "000012345678909NOME".
            var sacadorAvalista = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ? 0.ToString().PadLeft(15, '0') : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

            sacadorAvalista += documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = sacadorAvalista;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null parts become empty text but their separators stay: type "Rua", street "das
            // Flores", number "10", no complement and district "Centro" give "RUA DAS FLORES, 10 -
            // ,CENTRO".
            var enderecoSacado = $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} {documento.Sacado?.Endereco?.NoAccents().ToUpper()}, {documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()} - {documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()},{documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()}";

            // Only leading and trailing spaces are removed; separators left by missing parts stay
            // in place.
            enderecoSacado = enderecoSacado.Trim().TrimStart();

            return enderecoSacado;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Pine registroDetalhe1, DocumentoCobranca documento)
        {
            var codigoMultaIsenta = 0.ToString();
            var codigoMultaTaxa = "2";

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagem = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            registroDetalhe1.PercentualMulta = mensagem.Percentual;

            // Code "2" marks a positive fine percentage, and "0" marks a fine message with zero or
            // negative percentage.
            registroDetalhe1.CodigoMulta = mensagem.Percentual > Decimal.Zero ? codigoMultaTaxa : codigoMultaIsenta;
        }

        #endregion

        /// <summary>
        /// The ID is "0", then the 3-digit carteira, the 5-digit agency, the 7-digit account and
        /// its digit. Example: carteira "9", agency "1234-5", account "1234567" and digit "8" give
        /// "00090123412345678".
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agenciaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];

            agenciaCedente = agenciaCedente.PadLeft(5, '0');

            var numeroCarteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');


            var contaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');

            var contaCedenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            // When the document has its own cedente, its agency and account take the place of the
            // account defaults if present. The digit is cleared first, so an account without a
            // hyphen ends with no digit.
            if (documento.CendenteDifBoleto)
            {
                agenciaCedente = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agenciaCedente;
                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var cedente = documento.ContaCedente.Split('-');

                    contaCedenteDigito = string.Empty;
                    contaCedente = cedente[0].PadLeft(7, '0');

                    if (cedente.Length > Decimal.One)
                    {
                        contaCedenteDigito = cedente[1];
                    }
                }
            }

            var identificacaoDaEmpresaNoBanco = "0" + numeroCarteira + agenciaCedente + contaCedente + contaCedenteDigito;

            return identificacaoDaEmpresaNoBanco;
        }

        #endregion

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registro = ObterTrailer();

            listaDeRegistros.Add(registro);
        }

        private BancoBradescoCob400TrailerPine ObterTrailer()
        {
            // On a fresh instance this is the last number drawn, so it equals the total count of
            // records in the list.
            var registroTrailer = new BancoBradescoCob400TrailerPine
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return registroTrailer;
        }

        /// <summary>
        /// The header is built first and so takes sequence 1; DataGeracao is today's date at build
        /// time.
        /// </summary>
        private BancoBradescoCob400HeaderPine ObterRegistroHeaderArquivo() => new BancoBradescoCob400HeaderPine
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

            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment makes the first call return 1, and each call after that returns one
            // more.
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Used for the payer's inscription type: Cnpj gives "2", Cpf gives "1", and any other
        /// value gives "0".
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
