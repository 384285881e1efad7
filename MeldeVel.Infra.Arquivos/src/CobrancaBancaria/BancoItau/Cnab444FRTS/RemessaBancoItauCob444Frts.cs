/*
 * Builds the fixed-layout remittance file for collection titles: a header line, one detail line
 * per document in ContaCorrenteCobranca.DocumentosCobranca, and a trailer. CrieListaDeRegistros
 * puts the records into one list of plain objects in that order. The FileHelpers MultiRecordEngine
 * from CrieEngineDeGeracaoDoArquivo then writes each object by its runtime record type. Every
 * record takes its sequence number from the shared SequencialRegistroArquivo counter, so on a new
 * instance the header gets 1 and the trailer gets the highest number. Header and detail both take
 * the bank number from OutrasInformacoes1 and use the literal 341 when that is null or empty.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab444FRTS
{
    #region

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using FileHelpers;
    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Arquivos.Bancos;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab444FRTS.Registros;
    using MeldeVel.Infra.Arquivos.NotasFiscais;
    using MeldeVel.Infra.Tipos.Extensoes;

    #endregion

    public class RemessaBancoItauCob444Frts : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Shared value "1", used for two unrelated detail fields: CondicaoEmissaoPapeleta and
        /// EnderecamentoAvisoDebitoAutomatico.
        /// </summary>
        private const string NumeroUm = "1";

        /// <summary>
        /// Running record counter for the file. It starts at 0 and changes only through
        /// ObterSequencialRegistroNoArquivo, which pre-increments it.
        /// </summary>
        private int SequencialRegistroArquivo { get;  set; }

        public RemessaBancoItauCob444Frts()
        {
            LayoutBancario = new BancoItauCob444FrtsLayout();
        }

        /// <summary>
        /// The three types registered here must match the objects that CrieListaDeRegistros puts in
        /// the list.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new(
            typeof(BancoItauCob444FrtsHeader),
            typeof(BancoItauCob444FrtsDetalhe),
            typeof(BancoItauCob444FrtsTrailer));

        /// <summary>
        /// The order of the three calls fixes both the line order and the numbering. With three
        /// documents on a new instance, the header gets 1, the details 2, 3 and 4, and the trailer
        /// 5, which equals the total line count.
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
        /// The trailer carries only the next sequence number, so it records how many lines the file
        /// holds, itself included.
        /// </summary>
        private BancoItauCob444FrtsTrailer ObterTrailer() =>
            new()
            {
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString()
            };
        
        /// <summary>
        /// Detail lines follow the enumeration order of DocumentosCobranca. An empty collection
        /// gives a file with only a header and a trailer, and the trailer's sequence is 2.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var detalhe1 = ObterRegistroDetalhe1(documento);

                listaDeRegistros.Add(detalhe1);
            }
        }

       
        private BancoItauCob444FrtsDetalhe ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // DM and DSF are the only document types whose detail carries the first invoice's
            // number in NumeroNfDuplicata; every other type gets an empty string.
            const string duplicataMercantil = "DM";
            const string duplicataServico = "DSF";
            const string debitoAutomaticoEmissaoPelaEmpresa = "N";
            const string coobrigacaoCorrespondeTotal = "01";

            // ValorTitulo and ValorPresenteParcela both take ValorAquisicao. ChaveNf falls back to
            // an empty string when there is no invoice, but NumeroNfDuplicata becomes null in that
            // case for DM and DSF.
            var detalhe1 = new BancoItauCob444FrtsDetalhe
            {
                NumeroBanco = string.IsNullOrEmpty(
                    ContaCorrenteCobranca.OutrasInformacoes1) ? "341"
                    : ContaCorrenteCobranca.OutrasInformacoes1,
                BancoEncarregado = documento.NumeroBanco,
                AgenciaDepositaria = documento.AgenciaCedente,
                ChaveNf = documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "",
                CondicaoEmissaoPapeleta = NumeroUm,
                IdentificacaoEmissaoPapeletaDebitoAutomatico =
                    debitoAutomaticoEmissaoPelaEmpresa,
                EnderecamentoAvisoDebitoAutomatico = NumeroUm,
                NumeroControleParticipante = documento.NumeroControle,
                IdentificacaoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento?.RemovaSimbolos(),
                DataVencimento = documento.DataVencimento,
                EspecieTitulo = documento.TipoDocumento,
                DataEmissao = documento.DataDocumento,
                ValorTitulo = documento.ValorAquisicao,
                Coobrigacao = coobrigacaoCorrespondeTotal,
                NumeroTermoDeCessao = documento.CodigoConvenio,
                TipoPessoa = ObterTipoDeInscricao(
                    ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                ValorPresenteParcela = documento.ValorAquisicao,
                TipoInscricaoSacado = ObterTipoDeInscricao(
                    documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf?.Trim().RemovaSimbolos(),
                NomeSacado = documento.Sacado.Nome?.EmMaisculo()
                    .RemovaAcentos(),
                EnderecoCompleto = documento.Sacado.Endereco?.RemovaSimbolos()
                    .RemovaAcentos().EmMaisculo(),

                NumeroNfDuplicata = documento.TipoDocumento switch
                {
                    _ when documento.TipoDocumento == duplicataMercantil ||
                           documento.TipoDocumento == duplicataServico =>
                        documento.NotasFiscais?.FirstOrDefault()?.Numero,
                    _ => string.Empty
                },
                Cep = documento.Sacado.Cep.RemovaSimbolos(),
                Cedente = ObterCedente(documento),
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString()
            };

            return detalhe1;
        }

        /// <summary>
        /// Packs the assignor into one field. The name is right-aligned in 46 characters by left
        /// space padding. The tax ID follows: it is trimmed, passed through RemovaSimbolos and
        /// padded on the right with zeros to 14, so an 11-character ID gets three trailing zeros.
        /// PadLeft does not cut, so a name longer than 46 makes the field grow past 60 characters.
        /// </summary>
        private string ObterCedente(DocumentoCobranca documento)
        {
            const int tamanhoNomeCedente = 46;
            const int tamanhoDocumentoCedente = 14;

            var nomeCedente = documento.Cedente.Nome.PadLeft(
                tamanhoNomeCedente, ' ');

            var documentoCedente =
                $"{documento.Cedente.CnpjCpf?.Trim().RemovaSimbolos().PadRight(tamanhoDocumentoCedente, '0')}";

            return $"{nomeCedente}{documentoCedente}";
        }

        /// <summary>
        /// Maps the generic registration type to the layout codes: CNPJ to "2", CPF to "1", and any
        /// other value to "0".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoInscricao) =>
            tipoInscricao switch
            {
                EnumTipoDeInscricaoGenerico.Cnpj => TipoInscricaoBancoItauCob444Frts.Cnpj,
                EnumTipoDeInscricaoGenerico.Cpf => TipoInscricaoBancoItauCob444Frts.Cpf,
                _ => TipoInscricaoBancoItauCob444Frts.NaoInformado
            };

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(header);
        }


        /// <summary>
        /// Agency and account numbers keep only the text before the first hyphen, so "1234-5"
        /// becomes "1234". A value without a hyphen is kept whole, and a null one stays null.
        /// DataGravacao is the local date at generation time, and SequencialArquivo comes from
        /// NumeroRemessa.
        /// </summary>
        private BancoItauCob444FrtsHeader ObterRegistroHeaderArquivo()
        {
            const string identificacaoSistema = "MX";
            const string literalRemessa = "REMESSA";
            const string codigoServico = "01";

            var registroHeaderArquivo = new BancoItauCob444FrtsHeader
            {
                NumeroBanco = string.IsNullOrEmpty(
                    ContaCorrenteCobranca.OutrasInformacoes1) ? "341"
                    : ContaCorrenteCobranca.OutrasInformacoes1,
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = literalRemessa,
                CodigoServico = codigoServico,
                NumeroAgenciaBanco = ContaCorrenteCobranca.ContaCedente
                    .NumeroDaAgencia?.Split('-')[0],
                DigitoAgenciaBanco = ContaCorrenteCobranca.ContaCedente
                    .DigitoVerificadorDaAgencia,
                NumeroContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta
                    ?.Split('-')[0],
                DigitoContaCorrente = ContaCorrenteCobranca.ContaCedente
                    .DigitoVerificadorDaConta,
                DataGravacao = DateTime.Today,
                CodigoOriginador = ContaCorrenteCobranca.CodigoConvenio
                    ?.RemovaSimbolos().RemovaEspacos(),
                NomeOriginador = ContaCorrenteCobranca.Cedente.Nome?.RemovaAcentos()
                    .EmMaisculo(),
                IdentificacaoSistema = identificacaoSistema,
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString()
            };

            return registroHeaderArquivo;
        }

        /// <summary>
        /// Pre-increment returns the new value, so the first record on an instance gets 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;
    }
}
