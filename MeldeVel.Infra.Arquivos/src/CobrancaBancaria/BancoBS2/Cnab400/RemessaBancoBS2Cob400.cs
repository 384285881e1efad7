/*
 * Builds the BS2 CNAB400 remittance file. CrieListaDeRegistros emits one header and then, for each
 * collection document, a type-1 detail and sometimes a type-2 detail, ending with a trailer. The
 * engine from CrieEngineDeGeracaoDoArquivo writes these record objects out. Detail fields come
 * from the document and from ContaCorrenteCobranca; the first matching discount, fine and protest
 * messages each fill their own fields. Every record draws its number from one shared counter in
 * the order records are built, so the build order fixes the numbering.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2.Cnab400
{
    public class RemessaBancoBS2Cob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        private const string NomeBS2 = "BS2";

        /// <summary>
        /// Running number shared by all records, starting at zero per instance;
        /// ObterSequencialRegistroNoArquivo increments before returning, so the first record built
        /// gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Separate counter read only by the header's SequencialRegistro, so that field is 1 for
        /// the first header an instance builds.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        public RemessaBancoBS2Cob400()
        {
            // The layout supplies bank code 218, its carteiras and its code tables.
            LayoutBancario = new BancoBS2Cob400Layout();
        }
       
        /// <summary>
        /// Lists the four record classes the FileHelpers engine handles; each object returned by
        /// CrieListaDeRegistros is one of these types.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        => new MultiRecordEngine(typeof(BancoBS2Cob400Trailer),
                                        typeof(BancoBS2Cob400Detalhe1),
                                        typeof(BancoBS2Cob400Detalhe2),
                                        typeof(BancoBS2Cob400Header));

        /// <summary>
        /// Header first and trailer last is required because each record takes the next number when
        /// built. Example: two documents, the first with an e-mail and the second with neither
        /// e-mail nor invoices, give header 1, detail1 2, detail2 3, detail1 4, trailer 5.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();

            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// Takes the last number, which equals the count of records before it plus one when the
        /// counter started at zero.
        /// </summary>
        private BancoBS2Cob400Trailer ObterTrailer()
        => new BancoBS2Cob400Trailer
        {
            SequencialArquivo = ObterSequencialRegistroNoArquivo()
        };

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Each optional second detail is added right after its own first detail, so the pair
            // gets consecutive numbers.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private BancoBS2Cob400Detalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // Skips the record when the e-mail is null, empty or whitespace and there are no
            // invoices; the trim only serves this test, and the untrimmed address is what gets
            // written.
            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail?.Trim()) && !documento.NotasFiscais.Any())
                return null;

            // Returning null before this point means a skipped record consumes no sequential
            // number.
            var detalhe2 = new BancoBS2Cob400Detalhe2
            {
                SequencialRegistro = ObterSequencialRegistroNoArquivo(),
                EmailSacado = documento.Sacado.EnderecoDeEmail,
                ChaveNfe = documento.NotasFiscais.FirstOrDefault()?.Chave
            };

            return detalhe2;
        }

        private BancoBS2Cob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Payer text is stripped of accents and upper-cased; CEP and CNPJ/CPF also lose
            // symbols. The ?. operator leaves a field null when its source is null.
            var registroDetalhe1 = new BancoBS2Cob400Detalhe1
            {
                Aceite = documento.Aceito,
                CepSacado = documento.Sacado.Cep?.RemovaAcentos().RemovaSimbolos().ToUpper(),
                CidadeSacado = documento.Sacado.Cidade?.RemovaAcentos().ToUpper(),
                BairroSacado = documento.Sacado.BairroDoFavorecido?.RemovaAcentos().ToUpper(),
                ValorAbatimento = documento.ValorAbatimento,
                SeuNumero = documento.NumeroControle,
                NossoNumero = (documento.BancoEmiteBoleto == false ? documento.NossoNumero?.RemovaSimbolos() : 0.ToString()),
                NomeSacado = documento.Sacado.Nome?.RemovaAcentos().ToUpper(),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                ValorTitulo = documento.ValorDocumento,
                EstadoSacado = documento.Sacado.Uf?.RemovaAcentos().ToUpper(),
                ValorMora = documento.ValorMoraMulta,
                TipoDocumentoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                EnderecoSacado = documento.Sacado.Endereco?.RemovaAcentos().ToUpper(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo(),
                DocumentoSacado = documento.Sacado.CnpjCpf?.RemovaSimbolos().Trim(),
                CodigoCarteira = ContaCorrenteCobranca.Carteira.Codigo,
                CodigoServico = ContaCorrenteCobranca.AcaoRemessa,
                NumeroContrato = ContaCorrenteCobranca.OutrasInformacoes1,
                TipoEmissao = ContaCorrenteCobranca.OutrasInformacoes3
            };

            // These run after the initializer and only set the fields their own messages control.
            PreencherDescontos(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);
            PreecherDiasProtesto(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private void PreecherDiasProtesto(BancoBS2Cob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinosDaMenssagem = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Only messages meant for the remittance, alone or together with the boleto, count,
            // and only the first match is used.
            var mensagemProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto &&
                                                                           destinosDaMenssagem.Contains(x.DestinoEnum));

            if (mensagemProtesto == null)
                return;

            // Formats at least two digits: 5 days gives "05", 120 gives "120".
            registroDetalhe1.PrazoProtesto = mensagemProtesto.DiasAplicar.ToString("00");
        }

        private void PreencherSacadorAvalista(BancoBS2Cob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Without a CNPJ/CPF for the guarantor, both guarantor fields keep their defaults.
            if (string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf))
                return;

            registroDetalhe1.DocumentoSacador = documento.SacadorAvalista?.CnpjCpf?.NoSimbols();
            // A null guarantor type falls back to the enum value 0 before mapping.
            registroDetalhe1.TipoDocumentoSacador = ObterTipoDeInscricao(documento.SacadorAvalista?.TipoDeInscricao ?? 0).To<int>();
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoInscricao)
        {
            // Any value other than Cnpj or Cpf maps to NaoInformado, "0".
            switch (tipoInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return TipoInscricaoBancoBS2.Cnpj;
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return TipoInscricaoBancoBS2.Cpf;
                default:
                    return TipoInscricaoBancoBS2.NaoInformado;
            }
        }

        private int ObterSequencialRegistroDoLote() => ++TotalRegistroLote;

        private void PreencherDescontos(BancoBS2Cob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Desconto };
            var destinosDaMenssagem = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // The first discount message meant for the remittance supplies both the date and the
            // value.
            var mensagemDeDesconto = documento.Mensagens.FirstOrDefault(x => tiposDeMensagens.Contains(x.TipoEnum) && destinosDaMenssagem.Contains(x.DestinoEnum));
            if (mensagemDeDesconto == null)
                return;

            // Day, month and four-digit year with no separators.
            registroDetalhe1.DataLimiteDesconto = mensagemDeDesconto.Data.ToString("ddMMyyyy");
            registroDetalhe1.ValorDesconto = mensagemDeDesconto.Valor;
        }

        private void PreencherMulta(BancoBS2Cob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var tipoMultaNaoAplicar = 0;
            var tipoMultaPercentual = 2;

            // Set before the lookup so documents without a fine message still carry 0, meaning no
            // fine.
            registroDetalhe1.TipoMulta = tipoMultaNaoAplicar;

            var destinosDaMenssagem = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagemMulta = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinosDaMenssagem.Contains(x.DestinoEnum));
            if (mensagemMulta == null)
                return;

            // A fine message always produces the percentage type 2 with its percentage, never a
            // fixed amount.
            registroDetalhe1.TipoMulta = tipoMultaPercentual;
            registroDetalhe1.ValorMultaPercentual = mensagemMulta.Percentual;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;
        /// <summary>
        /// Built before any detail, so it takes file number 1 and lot number 1 on a fresh instance.
        /// DataGeracao is today's date without time, and the agreement code loses its symbols.
        /// </summary>
        private BancoBS2Cob400Header ObterRegistroHeaderArquivo()
        => new BancoBS2Cob400Header
        {
            NomeBanco = NomeBS2,
            CodigoBanco = "218",
            VersaoLayout = "006",
            DataGeracao = DateTime.Today,
            CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
            LiteralRemessa = "REMESSA",
            LiteralServico = "COBRANCA",
            NomeCliente = ContaCorrenteCobranca.Cedente.Nome.RemovaAcentos(),
            IdentificacaoEmpresa = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos(),
            SequencialRegistro = ObterSequencialRegistroDoLote(),
            CodigoServico = "01",
            SequencialArquivo = ObterSequencialRegistroNoArquivo(),
            ParametroMovimento = ContaCorrenteCobranca.OutrasInformacoes2
        };
    }
}
