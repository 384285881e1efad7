/*
 * Builds a Daycoval CNAB 400 remittance as an ordered list of record objects for a FileHelpers
 * multi-record engine to write. The list holds one header, then a type-1 detail for every billing
 * document, each optionally followed by an invoice detail, then one trailer. Each record takes its
 * sequence number from the shared SequencialRegistroArquivo counter as it is created, so on a new
 * instance the header gets 1 and the trailer gets the record count. Account data and documents
 * come from ContaCorrenteCobranca on the base class. OutrasInformacoes2 decides whether the nosso
 * numero goes into NossoNumero or NossoNumero2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400
{
    public class RemessaBancoDycovalCob400 : BaseGerarArquivoRemessaCobranca
    {
        const int Zero = 0;

        /// <summary>
        /// Starts at 0 per instance and is only ever incremented, through
        /// ObterSequencialRegistroNoArquivo.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }


        public RemessaBancoDycovalCob400()
        {
            this.LayoutBancario = new BancoDycovalCob400Layout();
        }

        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object added in CrieListaDeRegistros must be one of these four record types.
            return new FileHelpers.MultiRecordEngine(
                        typeof(BancoDycovalCob400Header),
                        typeof(BancoDycovalCob400Detalhe1),
                        typeof(BancoDycovalCob400Detalhe4),
                        typeof(BancoDycovalCob400Trailer));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // Order matters. The header must be created first to receive sequence 1, and the
            // trailer last so its number equals the total count.
            var listaDeRegistros = new List<object>();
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
            foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                BancoDycovalCob400Detalhe1 registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                // Returns null when the document has no invoice, and then no sequence number is
                // consumed, so numbering stays contiguous.
                BancoDycovalCob400Detalhe4 registroDetalhe4 = ObterRegistroDeltalhe2NotaFiscal(documento);
                if (registroDetalhe4 != null)
                    listaDeRegistros.Add(registroDetalhe4);
            }
        }

        private BancoDycovalCob400Detalhe4 ObterRegistroDeltalhe2NotaFiscal(DocumentoCobranca documento)
        {
            // Only the first invoice is sent, and any further invoices on the document are not
            // written.
            var notaFiscal = documento.NotasFiscais.FirstOrDefault();
            if (notaFiscal == null) return null;

            var registro = new BancoDycovalCob400Detalhe4
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NotaFiscal = notaFiscal.Numero,
                ValorNota = notaFiscal.ValorNota,
                DataEmissao = notaFiscal.DataEmissao,
                ChaveAcesso = notaFiscal.Chave
            };

            return registro;
        }
        private BancoDycovalCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // CPF maps to "01" and anything else to "02", for both cedent and payer.
            // DataLimiteDesconto starts as the due date in ddMMyy when the discount is positive,
            // and PreencherDescontos may overwrite it later.
            var registroDetalhe1 = new BancoDycovalCob400Detalhe1
            {
                CodigoDoBanco = this.ContaCorrenteCobranca.Banco,
                CodigoInscricao = documento.Cedente.TipoDeInscricao == Bancos.EnumTipoDeInscricaoGenerico.Cpf ? "01" : "02",
                NumeroDaInscricao = documento.Cedente.CnpjCpf.RemovaSimbolos(),
                CodigoDaEmpresa = this.ContaCorrenteCobranca.CodigoConvenio,
                Ocorrencia = this.ContaCorrenteCobranca.AcaoRemessa,
                SeuNumero = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                NossoNumero2 = ObterNossoNumero2(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = documento.Sacado.TipoDeInscricao == Bancos.EnumTipoDeInscricaoGenerico.Cpf ? "01" : "02",
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                Endereco = ObterEnderecoCompletoSacado(documento).NoAccents().NoSimbols().ToUpper(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),

                DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDoDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorAbatimento = documento.ValorAbatimento,
                Cidade = documento.Sacado.Cidade.NoAccents().NoSimbols().ToUpper(),
                Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols().ToUpper(),
                Uf = documento.Sacado.Uf.ToUpper(),
                NumeroDoDocumento = documento.NumeroDocumento.Replace("_","-"),
                PrazoProtesto = documento.DiasProtesto.ToString("00"),
                Aceite = documento.Aceito,
                Moeda = documento.MoedaEstrangeira ? "2" : "0",
                SacadorAvalista = ObterSacadoravalista(documento),

                CodigoRemessa = this.ContaCorrenteCobranca.OutrasInformacoes2,
            };

            // Instruction codes are assigned only when present, so an empty value leaves the field
            // as the record initializes it.
            if (!string.IsNullOrEmpty(documento.CodigoInstrucao1))
            {
                registroDetalhe1.CodigoInstrucao1 = documento.CodigoInstrucao1;
            }

            if (!string.IsNullOrEmpty(documento.CodigoInstrucao2))
            {
                registroDetalhe1.CodigoInstrucao2 = documento.CodigoInstrucao2;
            }
           
            // Runs after the initializer so that a qualifying discount message overrides the
            // discount date and value taken from the document.
            PreencherDescontos(registroDetalhe1, documento);
            PreencherDadosDeJuros(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterNossoNumero2(DocumentoCobranca documento)
        {
            // Only in code-4 mode, otherwise null. Example: "0001234" becomes "1234" after
            // trimming zeros, then is padded to "0000000001234".
            return EhCodigoRemessa4() ? documento.NossoNumero.RemovaSimbolos().TrimStart('0').PadLeft(13, '0') : null;
        }

        private bool EhCodigoRemessa4()
        {
            // Matches "4" anywhere in the string, so values like "14" or "40" also select this
            // mode.
            return this.ContaCorrenteCobranca.OutrasInformacoes2.Contains("4");
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            if (EhCodigoRemessa4()) return null;

            // In code-4 mode the number goes to NossoNumero2 instead. When the bank issues the
            // boleto or generates the number and the action is "01", "0" is sent. Otherwise the
            // document's own number is sent with symbols removed.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && this.ContaCorrenteCobranca.AcaoRemessa == "01" ? 0.ToString() : documento.NossoNumero.NoSimbols();
        }

        private string ObterSacadoravalista(DocumentoCobranca documento)
        {
            return documento?.SacadorAvalista?.Nome ?? string.Empty;
        }

        private void PreencherDadosDeJuros(BancoDycovalCob400Detalhe1 registroDetalhe1,DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Juros };

            var destinoMensagem = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only the first interest message aimed at the remittance, alone or with the boleto,
            // is used. With none, ValorJurosDia keeps its initial value.
            var mensagemDeJuros = documento.Mensagens.FirstOrDefault(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagem.Contains(x.DestinoEnum));
            if (mensagemDeJuros == null) return;

            registroDetalhe1.ValorJurosDia = mensagemDeJuros.Valor;
        }

        private void PreencherDescontos(BancoDycovalCob400Detalhe1 registroDetalhe1,DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Desconto };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagensDeDesconto = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            if (mensagensDeDesconto.Count() == 0) return;

            var descontoNumero1 = mensagensDeDesconto.FirstOrDefault();
            // Only the first discount message counts. A Codigo of zero or less leaves the
            // document-derived discount in place.
            if (descontoNumero1?.Codigo <= 0) return;
            registroDetalhe1.DataLimiteDesconto = descontoNumero1.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDoDesconto = descontoNumero1.Valor;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Example: type "RUA", street "A", number "10" and no complement give "RUA A, 10 -"
            // once trimmed. Missing parts become empty text.
            var enderecoCompleto = ($"{documento.Sacado.TipoDeEndereco?.NoAccents().ToUpper()} " +
                                   $"{documento.Sacado?.Endereco?.NoAccents().ToUpper()}" +
                                   $", {documento.Sacado.NumeroDoEndereco?.NoAccents().ToUpper()} - " +
                                   $"{documento.Sacado.ComplementoDoEndereco?.NoAccents().ToUpper()}")
                .Trim();

            enderecoCompleto = enderecoCompleto.TrimStart().ToUpper();
            return enderecoCompleto;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registro = ObterTrailer();
            listaDeRegistros.Add(registro);
        }

        private BancoDycovalCob400Trailer ObterTrailer()
        {
            // Built last, so its sequence number is the total number of records, including itself.
            var registro = new BancoDycovalCob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return registro;
        }

        private BancoDycovalCob400Header ObterRegistroHeaderArquivo()
        {
            // DataGeracao is the local machine's date at generation time.
            return new BancoDycovalCob400Header
            {
                CodigoDoBanco = this.ContaCorrenteCobranca.Banco,
                NomeDoBanco = "BANCO DAYCOVAL",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                CodigoDaEmpresa = this.ContaCorrenteCobranca.CodigoConvenio,
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };
        }

        /// <summary>
        /// Pre-increment, so the first call returns 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }
    }

    /// <summary>
    /// Inscription-type codes. The detail builder writes the same "01"/"02" literals directly.
    /// </summary>
    public class TipoDeInscricaoBancoDaycoval
    {
        public const string TipoInscricaoCpf = "01";
        public const string TipoInscricaoCnpj = "02";
    }
   
}
