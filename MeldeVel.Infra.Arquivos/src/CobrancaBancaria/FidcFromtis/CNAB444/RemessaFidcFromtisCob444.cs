/*
 * Builds a CNAB444 remittance for a FileHelpers MultiRecordEngine as an ordered list: one header,
 * one detail per document on ContaCorrenteCobranca, then one trailer. All records draw their
 * sequence number from one counter that is incremented before each use, so they are numbered in
 * the order they are created and the trailer's number equals the record count. Detail fields come
 * from the document, its payer and the account, with text stripped of symbols and accents and
 * turned to upper case.
 */
using FileHelpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis.CNAB444
{
    public class RemessaFidcFromtisCob444 : BaseGerarArquivoRemessaCobranca
    {
        private const string NumeroUm = "1";

        /// <summary>
        /// Starts at 0 and is never reset, so a second CrieListaDeRegistros on the same instance
        /// continues the numbering.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaFidcFromtisCob444()
        {
            LayoutBancario = new FidcFromtisCobLayout();
        }

        /// <summary>
        /// The registered record types must match the objects that CrieListaDeRegistros adds.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(typeof(FidcFromtisCob444Header), typeof(FidcFromtisCob444Detalhe), typeof(FidcFromtisCob444Trailer));

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The order sets the numbering: the header is 1, the details are 2 to n+1 and the
            // trailer is n+2, so 3 documents give a trailer numbered 5.
            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        private FidcFromtisCob444Trailer ObterTrailer()
        {
            var registroTrailler = new FidcFromtisCob444Trailer
            {
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString()
            };

            return registroTrailler;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var detalheRegistro = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(detalheRegistro);
            }
        }

        private FidcFromtisCob444Detalhe ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Only DM and DSF documents carry the first invoice number; "N" and "01" are fixed
            // values for the debit-slip flag and the coobligation field.
            const string DM = "DM";
            const string DSF = "DSF";
            const string chaveNfeNaoInformada = "N";
            const string coobrigacaoMercantil = "01";

            var detalheRegistro = new FidcFromtisCob444Detalhe
            {
                NumeroBanco = string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes1) ? "341" : ContaCorrenteCobranca.OutrasInformacoes1,
                BancoEncarregado = documento.NumeroBanco,
                AgenciaDepositaria = documento.AgenciaCedente,
                ChaveNf = documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "",
                CondicaoEmissaoPapeleta = "1",
                IdentificacaoEmissaoPapeletaDebitoAutomatico = chaveNfeNaoInformada,
                EnderecamentoAvisoDebitoAutomatico = "1",
                NumeroControleParticipante = documento.NumeroControle,
                IdentificacaoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento?.RemovaSimbolos(),
                DataVencimento = documento.DataVencimento,
                EspecieTitulo = documento.TipoDocumento,
                DataEmissao = documento.DataDocumento,
                ValorTitulo = documento.ValorDocumento,
                Coobrigacao = coobrigacaoMercantil,
                NumeroTermoDeCessao = documento.CodigoConvenio,
                TipoPessoa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                ValorPresenteParcela = documento.ValorAquisicao,
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf?.Trim().RemovaSimbolos(),
                NomeSacado = documento.Sacado.Nome?.EmMaisculo().RemovaAcentos(),
                EnderecoCompleto = documento.Sacado.Endereco?.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                NumeroNfDuplicata = documento.TipoDocumento == DM || documento.TipoDocumento == DSF ? documento.NotasFiscais?.FirstOrDefault()?.Numero : string.Empty,
                Cep = documento.Sacado.Cep.RemovaSimbolos(),
                Cedente = ObterCedente(documento),
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString()
            };

            return detalheRegistro;
        }

        private string ObterCedente(DocumentoCobranca documento)
        {
            // The name is right-aligned in 46 spaces with no cut, and the CNPJ/CPF is padded with
            // zeros on the right to 14, so an 11-digit CPF gains three trailing zeros.
            var parteUm = documento.Cedente.Nome.PadLeft(46, ' ');
            var parteDois = documento.Cedente.CnpjCpf?.Trim().RemovaSimbolos().PadRight(14, '0');
            return parteUm + parteDois;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoInscricao)
        {
            // Maps CNPJ to "2", CPF to "1" and any other kind to "0".
            switch (tipoInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";

                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";

                default:
                    return "0";
            }
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerDoArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerDoArquivo);
        }

        private FidcFromtisCob444Header ObterRegistroHeaderArquivo()
        {
            const string IdentificacaoSistema = "MX";
            var trailler = new FidcFromtisCob444Header
            {
                NumeroBanco = string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes1) ? "341" : ContaCorrenteCobranca.OutrasInformacoes1,
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                CodigoServico = "01",
                NumeroAgenciaBanco = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia?.Split('-')[0],
                DigitoAgenciaBanco = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia,
                NumeroContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.Split('-')[0],
                DigitoContaCorrente = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta,
                CodigoOriginador = ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos().RemovaEspacos(),
                NomeOriginador = ContaCorrenteCobranca.Cedente.Nome?.RemovaAcentos().EmMaisculo(),
                DataGravacao = DateTime.Today,
                IdentificacaoSistema = IdentificacaoSistema,
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString(),
            };

            return trailler;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // The pre-increment makes the first call return 1.
            return ++SequencialRegistroArquivo;
        }
    }
}
