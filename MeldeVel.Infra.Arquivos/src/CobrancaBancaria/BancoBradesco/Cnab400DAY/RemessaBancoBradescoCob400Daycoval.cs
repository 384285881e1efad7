/*
 * Builds the record list for a fixed-width bank collection remittance file for bank code 707, and
 * the FileHelpers multi-record engine that writes it. CrieListaDeRegistros sets the order: one
 * header, then for each collection document a detail-1 record, an optional detail-2 message record
 * and an optional invoice record, and finally a trailer. Each record takes its sequence number
 * from one instance counter at the moment it is built, so the numbers follow list order and the
 * trailer's number equals the record count. Message-driven fields come only from messages whose
 * destination is remittance or boleto-and-remittance.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY.Registros;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY
{
    public class RemessaBancoBradescoCob400Daycoval : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Running record counter shared by every builder method; it starts at zero and is only
        /// changed through ObterSequencialRegistroNoArquivo.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Daycoval()
        {
            // Hands the base class the layout object this remittance uses alongside the engine and
            // record list below.
            LayoutBancario = new BancoBradescoCob400LayoutDaycoval();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine must know every record type placed in the list by CrieListaDeRegistros;
            // the invoice record is registered through its Detalhe4 type.
            return new MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderDaycoval),
                typeof(BancoBradescoCob400Detalhe1Daycoval),
                typeof(BancoBradescoCob400Detalhe2Daycoval),
                typeof(BancoBradescoCob400Detalhe4Daycoval),
                typeof(BancoBradescoCob400TrailerDaycoval));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // Order matters here because each builder consumes the next sequence number: the
            // header must be built first to get 1, and the trailer last to get the final count.
            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registro = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registro);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // For each document the records are appended in a fixed order: detail-1, then
            // detail-2, then the invoice record. For example, two documents where only the first
            // has messages and neither has invoices give header 1, detail-1 2, detail-2 3,
            // detail-1 4 and trailer 5.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);

                var registroDeltalhe2NotaFiscal = ObterRegistroDeltalhe2NotaFiscal(documento);
                if (registroDeltalhe2NotaFiscal != null)
                    listaDeRegistros.Add(registroDeltalhe2NotaFiscal);
            }
        }

        private BancoBradescoCob400Detalhe4Daycoval ObterRegistroDeltalhe2NotaFiscal(DocumentoCobranca documento)
        {
            // Only the first invoice of the document is sent; later invoices produce no record.
            var nota = (INotaFiscal)documento.NotasFiscais.FirstOrDefault();

            // Returning before the record is created means a document without invoices consumes no
            // sequence number, so numbering stays contiguous.
            if (nota == null)
                return null;

            var registroDetalhe2NotaFiscal = new BancoBradescoCob400Detalhe4Daycoval
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NotaFiscal = nota.Numero,
                ValorNota = nota.ValorNota,
                DataEmissao = nota.DataEmissao,
                ChaveAcesso = nota.Chave
            };

            return registroDetalhe2NotaFiscal;
        }

        private BancoBradescoCob400Detalhe2Daycoval ObterRegistroDetalhe2(DocumentoCobranca documento)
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
                DestinoMensagenEnum.Remessa,
            };

            // Discount messages after the first one; the first is used by PreencherDescontos on
            // the detail-1 record. This list only decides whether a detail-2 record is emitted, so
            // a second discount message alone yields a detail-2 record whose four message fields
            // stay unset.
            var mensagensDescontoNormal = documento.Mensagens
                 .Where(x =>
                     x.TipoEnum == TipoMensagemEnum.Desconto
                     && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1)
                 .ToList();

            var mensagens = documento.Mensagens
                .Where(x =>
                    tiposDeMensagens.Contains(x.TipoEnum)
                    && destinoMensagenm.Contains(x.DestinoEnum))
                .ToList();

            // With nothing to report no detail-2 record is produced and no sequence number is
            // taken.
            if (!mensagensDescontoNormal.Any() && !mensagens.Any())
                return null;

            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Daycoval
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            // Each of the four message slots gets the first message of its kind: fine goes to
            // Mensagem1, interest to Mensagem2, protest to Mensagem3 and other to Mensagem4. The
            // text is upper-cased and HTML tags are stripped; slots without a matching message
            // keep the record's default.
            var mensagemMulta = mensagens.FirstOrDefault(x =>
                        x.TipoEnum == TipoMensagemEnum.Multa
                        && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemMulta != null)
            {
                registroDetalhe2.Mensagem1 = mensagemMulta.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemJuros = mensagens.FirstOrDefault(x =>
                                              x.TipoEnum == TipoMensagemEnum.Juros
                                              && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemJuros != null)
            {
                registroDetalhe2.Mensagem2 = mensagemJuros.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemProtesto = mensagens.FirstOrDefault(x =>
                                                     x.TipoEnum == TipoMensagemEnum.Protesto
                                                     && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemProtesto != null)
            {
                registroDetalhe2.Mensagem3 = mensagemProtesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemOutras = mensagens.FirstOrDefault(x =>
                                                     x.TipoEnum == TipoMensagemEnum.Outras
                                                     && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemOutras != null)
            {
                registroDetalhe2.Mensagem4 = mensagemOutras.Descricao.ToUpper().RemoverTagHtml();
            }

            return registroDetalhe2;
        }

        private BancoBradescoCob400Detalhe1Daycoval ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Every field is filled from the document, its payer and the collection account;
            // discount and interest fields set here may be overwritten afterwards by
            // PreencherDescontos and PreencherJuros.
            var registroDetalhe1 =
               new BancoBradescoCob400Detalhe1Daycoval
               {
                   CodigoDoBanco = "707",
                   CodigoInscricao = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                   NumeroDaInscricao = documento.Cedente.CnpjCpf.RemovaSimbolos(),
                   CodigoDaEmpresa = ContaCorrenteCobranca.CodigoConvenio,
                   Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                   SeuNumero = documento.NumeroControle,
                   NossoNumero = ObterNossoNumero(documento),
                   NossoNumero2 = ObterNossoNumero2(documento),
                   DataEmissao = documento.DataDocumento,
                   DataVencimento = documento.DataVencimento,
                   ValorDoTitulo = documento.ValorDocumento,
                   TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                   InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                   NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                   Endereco = ObterEnderecoCompletoSacado(documento).NoAccents().NoSimbols().ToUpper(),
                   Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                   DataLimiteDesconto = (documento.ValorDesconto > decimal.Zero) ?
                                         documento.DataVencimento.ToString("ddMMyy") :
                                         "",
                   ValorDoDesconto = documento.ValorDesconto,
                   Especie = documento.TipoDocumento,
                   SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                   ValorAbatimento = documento.ValorAbatimento,
                   Cidade = documento.Sacado.Cidade.NoAccents().NoSimbols().ToUpper(),
                   Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols().ToUpper(),
                   Uf = documento.Sacado.Uf.ToUpper(),
                   NumeroDoDocumento = documento.NumeroDocumento.Replace("_", "-"),
                   PrazoProtesto = documento.DiasProtesto.ToString("00"),
                   Aceite = documento.Aceito,
                   Moeda = documento.MoedaEstrangeira ? "2" : "0",
                   SacadorAvalista = ObterSacadoravalista(documento),
                   CodigoRemessa = ContaCorrenteCobranca.OutrasInformacoes1
               };


            // Instruction codes are assigned only when present, so an empty code leaves whatever
            // default the record type holds.
            if (!string.IsNullOrEmpty(documento.CodigoInstrucao1))
            {
                registroDetalhe1.CodigoInstrucao1 = documento.CodigoInstrucao1;
            }

            if (!string.IsNullOrEmpty(documento.CodigoInstrucao2))
            {
                registroDetalhe1.CodigoInstrucao2 = documento.CodigoInstrucao2;
            }

            // These run after the initializer so that message-based values take precedence over
            // the defaults set above.
            PreencherDescontos(registroDetalhe1, documento);

            PreencherJuros(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterSacadoravalista(DocumentoCobranca documento)
        {
            return documento?.SacadorAvalista?.Nome ?? string.Empty;
        }

        private string ObterNossoNumero2(DocumentoCobranca documento)
        {
            // When the remittance code contains "4", the number goes here instead of NossoNumero.
            // Leading zeros are stripped and the number is then re-padded to 13 digits, so
            // "000456" becomes "0000000000456". An all-zero number becomes 13 zeros.
            return (EhCodigoRemessa4())
                ? documento.NossoNumero
                    .RemovaSimbolos()
                    .TrimStart('0')
                    .PadLeft(13, '0')
                : null;
        }

        private bool EhCodigoRemessa4()
        {
            // A plain substring test, so any code containing the character 4 anywhere counts.
            return ContaCorrenteCobranca.OutrasInformacoes1.Contains("4");
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Under remittance code 4 this field is left null because ObterNossoNumero2 carries
            // the number.
            if (EhCodigoRemessa4())
                return null;

            // For a registration action ("01") where the bank issues the boleto or generates the
            // number, "0" is sent. Otherwise the document's own number is sent with symbols
            // removed.
            return ((documento.BancoEmiteBoleto
                    || documento.BancoGeraNossoNumero)
                    && ContaCorrenteCobranca.AcaoRemessa == "01")
                ? 0.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDescontos(BancoBradescoCob400Detalhe1Daycoval registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Desconto, };

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            // Only discount messages aimed at the remittance are considered, and only the first of
            // them is used below.
            var mensagens = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum))
                .ToList();

            if (mensagens.Count() == 0)
                return;

            var mensagem = mensagens.FirstOrDefault();

            // The lifted comparison is false when the message is null or its code is zero or
            // negative. A first message with such a code leaves the detail-1 discount fields as
            // the initializer set them, and later messages are not tried.
            if (!(mensagem?.Codigo > 0))
                return;

            // The message's own date and value replace the due-date-based limit and the document's
            // discount value.
            registroDetalhe1.DataLimiteDesconto = mensagem.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDoDesconto = mensagem.Valor;
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Daycoval registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Juros,
            };

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            // The first interest message targeting the remittance supplies the daily interest
            // value; the same message's text also fills Mensagem2 of the detail-2 record.
            var mensagem = documento.Mensagens
                .FirstOrDefault(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            registroDetalhe1.ValorJurosDia = mensagem.Valor;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Layout is "type street, number - complement,district". Null parts become empty text,
            // but their separators remain. With type "RUA", street "X", number "10" and the rest
            // null, the result is "RUA X, 10 - ,".
            var enderecoCompleto = $"{documento.Sacado.TipoDeEndereco?.NoAccents()} " +
                        $"{documento.Sacado?.Endereco?.NoAccents()}, " +
                        $"{documento.Sacado.NumeroDoEndereco?.NoAccents()}" +
                        " - " +
                        $"{documento.Sacado.ComplementoDoEndereco?.NoAccents()}," +
                        $"{documento.Sacado.BairroDoFavorecido?.NoAccents()}";

            enderecoCompleto = enderecoCompleto.Trim().TrimStart();

            return enderecoCompleto;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agenciaDebito = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agenciaDebito = agenciaDebito.PadLeft(5, '0');

            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            var contaDebito = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');

            var digitoVerificadorConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                agenciaDebito = !string.IsNullOrEmpty(documento.AgenciaCedente)
                    ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0')
                    : agenciaDebito;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var dadosContaCedente = documento.ContaCedente.Split('-');

                    digitoVerificadorConta = string.Empty;

                    contaDebito = dadosContaCedente[0].PadLeft(7, '0');

                    if (dadosContaCedente.Length > decimal.One)
                    {
                        digitoVerificadorConta = dadosContaCedente[1];
                    }
                }
            }

            var retorno = "0" + carteira + agenciaDebito + contaDebito + digitoVerificadorConta;

            return retorno;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registro = ObterTrailer();
            listaDeRegistros.Add(registro);
        }

        /// <summary>
        /// Built last, so its sequence number is the total number of records including itself, for
        /// example 5 for a header, three detail records and this trailer.
        /// </summary>
        private BancoBradescoCob400TrailerDaycoval ObterTrailer()
        {
            var registroTrailer =
                new BancoBradescoCob400TrailerDaycoval
                {
                    SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
                };

            return registroTrailer;
        }

        private BancoBradescoCob400HeaderDaycoval ObterRegistroHeaderArquivo()
        {
            // As the first record built, the header always receives sequence number 1. The
            // generation date is the current local date, and the convention code is sent without
            // spaces or symbols.
            var registroHeader = new BancoBradescoCob400HeaderDaycoval
            {
                Banco = "707",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = System.DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BANCO DAYCOVAL",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            return registroHeader;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment, so the first call returns 1 and each later call returns one more than
            // the previous.
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(Bancos.EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Maps the inscription type to its one-character code: CNPJ gives "2", CPF gives "1",
            // and any other value gives "0".
            switch (cendenteTipoDeInscricao)
            {
                case Bancos.EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";

                case Bancos.EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";

                default:
                    return "0";
            }
        }
    }
}
