/*
 * Builds the bank's CNAB400 remittance file as an ordered list of records: one header, one detail
 * per collection document, then one trailer. FileHelpers writes them with the three record types.
 * SequencialRegistroArquivo is shared by all three builders and is incremented on every read. The
 * call order in CrieListaDeRegistros therefore fixes each record's sequence number. The account
 * data (agreement code, endorsement code, remittance action) is repeated on every detail line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold.Cnab400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold.Cnab400
{
    public class RemessaBancoKoboldCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        #region Propriedades

        /// <summary>
        /// Starts at 0 and is incremented before each use, so the first record built gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        #endregion

        #region Construtores

        public RemessaBancoKoboldCob400()
        {
            LayoutBancario = new BancoKoboldCob400Layout();
        }

        #endregion

        #region Metodos

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
           => new MultiRecordEngine(
                typeof(BancoKoboldCob400Header),
                typeof(BancoKoboldCob400Detalhe1),
                typeof(BancoKoboldCob400Trailer));

        /// <summary>
        /// Builds the records in file order and numbers them in that same order. With three
        /// documents, the header gets 1, the details get 2, 3 and 4, and the trailer gets 5. An
        /// empty document list yields just a header (1) and a trailer (2).
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var registros = new List<object>();
            AdicioneHeader(registros);
            AdicioneRegistros(registros);
            AdicioneTrailler(registros);
            return registros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Details follow the order of DocumentosCobranca, and each detail takes the next
            // sequence number.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe = ObterRegistroDetalhe1(documento);

                listaDeRegistros.Add(registroDetalhe);
            }
        }

        /// <summary>
        /// Builds the detail from account-level values and per-document values. Payer text has
        /// accents and symbols removed and is uppercased. The document-based discount fields set
        /// here can be replaced afterwards by PreencherDescontos.
        /// </summary>
        private BancoKoboldCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var detalhe1 = new BancoKoboldCob400Detalhe1
            {
                Convenio = ContaCorrenteCobranca.CodigoConvenio,
                CodigoEndosso = ContaCorrenteCobranca.OutrasInformacoes1,
                Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                SeuNumero = documento.NumeroControle,
                NossoNumero = documento.BancoEmiteBoleto ? 0.ToString() : documento.NossoNumero.NoSimbols(),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                ValorDoTitulo = documento.ValorDocumento,
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento).NoAccents().NoSimbols().ToUpper(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDoDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorAbatimento = documento.ValorAbatimento,
                Cidade = documento.Sacado.Cidade.NoAccents().NoSimbols().ToUpper(),
                Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols().ToUpper(),
                Uf = documento.Sacado.Uf.ToUpper()
            };
            // Spaces and underscores become '#' separators. For "123 45" this gives "123#45". The
            // note number is the part before the first separator, "0000000123". The document
            // number replaces each separator with '0', giving "0000123045".
            var numeroDoDocumento = documento.NumeroDocumento.Replace(" ", "#").Replace("_", "#");
            var numero = numeroDoDocumento.Split('#')[0].PadLeft(10, '0');
            detalhe1.NumeroDoDocumento = numeroDoDocumento.Replace("#", "0").PadLeft(10, '0');
            detalhe1.NumeroNotaFiscal = numero;

            // Must run after the initializer, so that a discount message overrides the date and
            // value taken from the document itself.
            PreencherDescontos(detalhe1, documento);

            return detalhe1;
        }

        /// <summary>
        /// Considers only discount messages meant for the remittance, whether remittance only or
        /// boleto and remittance. Of those, the first with Codigo 1 supplies both the discount
        /// limit date and the discount value. If no message matches, the registry keeps its
        /// document-based values.
        /// </summary>
        private void PreencherDescontos(BancoKoboldCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>() { TipoMensagemEnum.Desconto };
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagens = documento
                .Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            if (mensagens.Count == 0) return;

            var mensagenDescontos = mensagens.FirstOrDefault(x => x.Codigo == 1);
            if (mensagenDescontos == null || mensagenDescontos.Codigo <= 0) return;

            registroDetalhe1.DataLimiteDesconto = mensagenDescontos.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDoDesconto = mensagenDescontos.Valor;
        }


        /// <summary>
        /// Joins address type, street, number and complement as "TYPE STREET, NUMBER - COMPLEMENT",
        /// for example "RUA FLORES, 10 - APTO 2". A missing part leaves its separator in place, and
        /// Trim only removes spaces at the ends.
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var endereco = $@"{documento.Sacado.TipoDeEndereco?.NoAccents().ToUpper()} {documento.Sacado?.Endereco?.NoAccents().ToUpper()}, {documento.Sacado.NumeroDoEndereco?.NoAccents().ToUpper()} - {documento.Sacado.ComplementoDoEndereco?.NoAccents().ToUpper()}".Trim();
            endereco = endereco.TrimStart();
            return endereco.ToUpper();
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();

            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// Built last, so its sequence number equals the total count of records in the file.
        /// </summary>
        private BancoKoboldCob400Trailer ObterTrailer()
        {
            var trailer = new BancoKoboldCob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailer;

        }

        private BancoKoboldCob400Header ObterRegistroHeaderArquivo()
        {
            // DataGeracao is the local date when the header is built. Because the header is built
            // first, it always takes sequence number 1.
            var registroHeader = new BancoKoboldCob400Header
            {
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = ContaCorrenteCobranca.AcaoRemessa,
                Convenio = ContaCorrenteCobranca.CodigoConvenio,
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            return registroHeader;
        }

        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        #endregion Metodos

    }
}
