/*
 * Builds a Rubi CNAB400 remittance file as a list of records for a FileHelpers MultiRecordEngine:
 * one header, one detail per document in ContaCorrenteCobranca.DocumentosCobranca, then one
 * trailer. Each record takes its sequence number from a private counter that is pre-incremented.
 * Header, details and trailer are built in that order, so with three documents the header gets 1,
 * the details get 2 to 4 and the trailer gets 5. The counter is never reset in this class, so
 * building a second time on the same instance continues the numbering.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI
{
    public class RemessaBancoBradescoCob400Rubi : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        private const string CampoCedenteRemessa = "CedenteRemessa"; 
        /// <summary>
        /// Shared sequence counter. It starts at 0 and is advanced only through
        /// ObterSequencialRegistroNoArquivo.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        private readonly TabelasDoBancoBradescoCob400Rubi _tabelasBancoRubi = new TabelasDoBancoBradescoCob400Rubi();
        public RemessaBancoBradescoCob400Rubi()
        {
            LayoutBancario = new BancoBradescoCob400LayoutRubi();
        }

        /// <summary>
        /// The engine must know all three record types that CrieListaDeRegistros can add, or it
        /// cannot write them.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(typeof(BancoBradescoCob400HeaderRubi), typeof(BancoBradescoCob400Detalhe1Rubi), typeof(BancoBradescoCob400TrailerRubi));

        /// <summary>
        /// The order of these calls sets the sequence numbers, because each record draws the next
        /// value when it is built.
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
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
            }
        }

        /// <summary>
        /// Maps one document to a detail record. The discount limit date is set to the due date
        /// only when a discount is present. Otherwise it is left empty, and
        /// PreencherDescontoPorDiaDeAntecipacao may later replace both date and value.
        /// </summary>
        private BancoBradescoCob400Detalhe1Rubi ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Rubi
            {
                CodigoEmpresa = documento.CodigoConvenio.RemovaEspacos(),
                NossoNumero = ObterNossoNumero(documento),
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa, 
                NumeroTitulo = documento.NumeroDocumento.RemoveCharacter("_"," "), 
                DataVencimento = documento.DataVencimento.ConverteDataParaString("ddMMyy"), 
                ValorDoTitulo = documento.ValorDocumento,
                Especie = ObterSiglaEspeciesDeDocumentos(documento),
                DataEmissao= documento.DataDocumento.ConverteDataParaString("ddMMyy"),
                ValorDesconto = documento.ValorDesconto,
                DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "",
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao), 
                ValorAbatimento = documento.ValorAbatimento,
                NumInscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado?.Nome?.NoAccents().NoSimbols().ToUpper(),
                EnderecoPagador = ObterEnderecoCompletoSacado(documento).ToUpper(),
                BairroPagador = documento.Sacado?.BairroDoFavorecido?.RemovaAcentos().ToUpper(),
                CepPagador = documento.Sacado.Cep.NoAccents().NoSimbols(), 
                CidadePagador = documento.Sacado?.Cidade?.RemovaAcentos().ToUpper(),
                UfPagador = documento.Sacado.Uf?.RemovaAcentos().ToUpper(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };

            PreencherDescontoPorDiaDeAntecipacao(registroDetalhe1, documento);
            
            return registroDetalhe1;
        }
        
        private string ObterSiglaEspeciesDeDocumentos(DocumentoCobranca documento)
        {
            var especiesDeDocumentos = _tabelasBancoRubi.ObterSiglaEspeciesDeDocumentos();
            // Translates the document type through the Rubi table and keeps the original code when
            // the table has no such key. The result is also written back into
            // documento.TipoDocumento.
            var tipoDocumento = documento.TipoDocumento = especiesDeDocumentos.FirstOrDefault(x => x.Key == documento.TipoDocumento).Value ?? documento.TipoDocumento;
            return tipoDocumento;
        }
        
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            var nossoNumero = documento.NossoNumero.NoSimbols();
            // Sends "0" only for action "01" when the bank prints the boleto or generates the
            // number. For action "02", or when neither flag is set, the stripped number is sent.
            return (documento.BancoEmiteBoleto  || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01" ? 0.ToString() : nossoNumero;
        }

        private void PreencherDescontoPorDiaDeAntecipacao(BancoBradescoCob400Detalhe1Rubi registroDetalhe1, DocumentoCobranca documento)
        {
            // Runs only when the account enables per-day early-payment discount and the document
            // has a message with that instruction code. In that case the message's date and value
            // replace the ones set from the document.
            if (!ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao) return;
            var mensagem = documento.Mensagens.FirstOrDefault(c => c.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>());
            if (mensagem == null) return;
            registroDetalhe1.DataLimiteDesconto = mensagem.Data.ConverteDataParaString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagem.Valor;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Builds "TYPE STREET, NUMBER - COMPLEMENT". With no type, no complement, street "Rua
            // A" and number "10", this gives " RUA A, 10 - ", and TrimStart removes only the
            // leading space.
            var enderecoCompleto =  $"{documento.Sacado.TipoDeEndereco?.NoAccents()?.ToUpper()}" +
                                    $" {documento.Sacado?.Endereco?.NoAccents()?.ToUpper()}" +
                                    $", {documento.Sacado.NumeroDoEndereco?.NoAccents()?.ToUpper()}" +
                                    $" - {(documento.Sacado.ComplementoDoEndereco?.NoAccents()?.ToUpper() ?? "").Trim()}";
            enderecoCompleto = enderecoCompleto.TrimStart();
            return enderecoCompleto;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterTrailer();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        private BancoBradescoCob400TrailerRubi ObterTrailer()
        {
            var registroHeaderArquivo = new BancoBradescoCob400TrailerRubi
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return registroHeaderArquivo;
        }

        /// <summary>
        /// The header needs at least one document, because a custom field named "CedenteRemessa"
        /// (case-insensitive) on the first document overrides the account holder's name.
        /// </summary>
        private BancoBradescoCob400HeaderRubi ObterRegistroHeaderArquivo()
        {
            var registroHeaderArquivo = new BancoBradescoCob400HeaderRubi
            {
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                TipoDeServico = "01",
                LiteralServico = "COBRANCA",
                CodigoEmpresa = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos(),
                NomeCedente = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(), 
                DataGravacao = DateTime.Today.ConverteDataParaString("ddMMyy"), 
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };
            
            var documento = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault(); 
            var meuCampoPadraoRemessa = documento.MeusCampos.FirstOrDefault(x => x.Nome.ToUpper() == CampoCedenteRemessa.ToUpper());
            registroHeaderArquivo.NomeCedente = meuCampoPadraoRemessa?.Valor?.ToString() ?? registroHeaderArquivo.NomeCedente;
            return registroHeaderArquivo;
        }

        /// <summary>
        /// Pre-increment, so the first call returns 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        /// <summary>
        /// CNPJ maps to "2", CPF to "1", and any other kind of registration to "0".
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
