/*
 * Builds the CNAB 400 remittance file for Banco Inter's Cob400 Garantia layout from the documents
 * of `ContaCorrenteCobranca`. `CrieListaDeRegistros` emits one header, one detail record per
 * collection document and one trailer, and the FileHelpers engine writes them. A single counter,
 * `SequencialRegistroArquivo`, numbers every record, so the order in which records are built
 * decides their sequence numbers. Each detail is filled from the document's assignor, payer and
 * title fields, then from its discount, interest and fine messages aimed at the remittance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia
{
    public class RemessaBancoInterCob400Garantia: BaseGerarArquivoRemessaCobranca
    {
        private const string NomeBanco = "077INTER";
        private const string NumeroUm = "1";
        private const string NumeroDois = "2";
        private int SequencialRegistroArquivo { get; set; }
        private const string AcaoRemessaEremissaoDeTitulo = "01";
        private int _quantidadeBoleto = 0;

        public RemessaBancoInterCob400Garantia()
        {
            LayoutBancario = new BancoInterCob400GarantiaLayout();
        }


        /// <summary>
        /// The engine needs all three record classes registered, because the list it receives mixes
        /// header, detail and trailer objects.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(typeof(BancoInterCob400GarantiaGarantiaTrailer)
                                                                                              , typeof(BancoInterCob400GarantiaHeader)
                                                                                              , typeof(BancoInterCob400GarantiaDetalhe));

        /// <summary>
        /// Header, details, then trailer: this order makes the shared counter number them
        /// consecutively. With three documents the header gets 1, the details 2 to 4, and the
        /// trailer 5.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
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
        private BancoInterCob400GarantiaGarantiaTrailer ObterTrailer()
        {
            // The trailer takes the next counter value, so it carries the total record count
            // including itself.
            var traillerDoArquivoRemessa = new BancoInterCob400GarantiaGarantiaTrailer()
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
            return traillerDoArquivoRemessa;
        }
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe = ObterRegistroDetalhe(documento);
                listaDeRegistros.Add(registroDetalhe);
                _quantidadeBoleto++;
            }
        }
        /// <summary>
        /// Pre-increments the property and returns the new value, so the first call yields 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => SequencialRegistroArquivo += 1;
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // CNPJ maps to "02", CPF to the constant "01", and any other inscription type to "98".
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return "02";
                case EnumTipoDeInscricaoGenerico.Cpf: return AcaoRemessaEremissaoDeTitulo;
                default: return "98";
            }
        }
        private BancoInterCob400GarantiaDetalhe ObterRegistroDetalhe(DocumentoCobranca documento)
        {
            // A document number such as "123 A" gives NumeroTitulo "123" and SerieTitulo "A". With
            // no space, SerieTitulo is null.
            var documentoSeparado = documento.NumeroDocumento.Split(' ');
            var detalheTitulo = new BancoInterCob400GarantiaDetalhe()
            {
                TipoInscricaoCedente = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                IncricaoCedente = documento.Cedente.CnpjCpf.RemovaSimbolos(),
                ChaveNfe = documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "",
                NossoNumero = documento.NossoNumero.Substring(0, Math.Min(10, documento.NossoNumero.Length)),
                SerieTitulo = documentoSeparado.ElementAtOrDefault(1),
                NumeroTitulo = documentoSeparado.ElementAtOrDefault(0),
                DataVencimento = documento.DataVencimento.ConverteDataParaString("ddMMyy"),
                ValorTitulo = documento.ValorDocumento,
                ValorAbatimento = documento.ValorAbatimento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoPagador = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomePagador = documento.Sacado.Nome.RemovaAcentos().ToUpper(),
                CepPagador = documento.Sacado.Cep.RemovaSimbolos(),
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString(),
                LogradouroPagador = ObterEnderecoCompletoSacado(documento),
                CidadePagador = documento.Sacado.Cidade,
                UfPagador = documento.Sacado.Uf
            };

            // When the bank neither emits the slip nor generates the number, or the account's
            // remittance action is not "01", NossoNumero is rebuilt through NoSimbols and
            // MaxLength(10) instead of the plain cut above.
            if (!(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) || AcaoRemessaEremissaoDeTitulo != this.ContaCorrenteCobranca.AcaoRemessa)
            {
                detalheTitulo.NossoNumero = documento.NossoNumero.NoSimbols().MaxLength(10);
            }

            PreencherDesconto(detalheTitulo, documento);
            PreencherJuros(detalheTitulo, documento);
            PreencherMulta(detalheTitulo, documento);

            return detalheTitulo;
        }

        private void PreencherMulta(BancoInterCob400GarantiaDetalhe detalheTitulo, DocumentoCobranca documento)
        {
            // Only fine messages meant for the remittance, alone or together with the slip, are
            // used. The first match wins.
            var destinosPermitidos = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa
                                                                     && destinosPermitidos.Contains(x.DestinoEnum));

            if (multa == null) return;

            // An instruction code equal to the Percentual fine type gives code "2". Any other code
            // gives "1".
            detalheTitulo.CodigoMulta = multa.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>() ? "2" : "1";
            detalheTitulo.ValorOuPercentualMulta = multa.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>() ? (decimal)0 : multa.Valor;
            detalheTitulo.DataLimiteMulta = multa.Data.ConverteDataParaString("ddMMyyyy");
            // This line sets the percentage for a percentual fine, while a fixed-value fine keeps
            // the value set two lines above.
            detalheTitulo.ValorOuPercentualMulta = multa.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>() ? multa.Percentual : multa.Valor;
        }

        /// <summary>
        /// Joins type, street, number and district with fixed separators and uppercases them.
        /// "RUA", "FLORES", "10" and "CENTRO" give "RUA FLORES, 10, CENTRO". A null part adds
        /// nothing, but its separator stays: with no district the result is "RUA FLORES, 10," once
        /// the trailing space is trimmed.
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var enderecoSacado = new []
            {
                documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                ", ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
                ", ",
                documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()
            };
            var enderecoTratado = string.Concat(enderecoSacado).Trim();
            enderecoTratado = enderecoTratado.TrimStart(new char[] { });
            return enderecoTratado;
        }

        private void PreencherJuros(BancoInterCob400GarantiaDetalhe detalheTitulo, DocumentoCobranca documento)
        {
            var destinosPermitidos = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Uses the first interest message aimed at the remittance, and copies its Valor as the
            // per-day late interest.
            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros
                                                                     && destinosPermitidos.Contains(x.DestinoEnum));

            if (juros == null) return;

            detalheTitulo.JurosMoraDiaAtraso = juros.Valor;
        }

        private void PreencherDesconto(BancoInterCob400GarantiaDetalhe detalheTitulo, DocumentoCobranca documento)
        {
            var destinoMensagem = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var descontosDocumento = documento.Mensagens.Where(d => d.TipoEnum == TipoMensagemEnum.Desconto
                                                                     && destinoMensagem.Contains(d.DestinoEnum))
                                                        .ToList();
            // Returns early only when there is no eligible discount and the account has no per-day
            // early-payment discount. Otherwise it goes on, but fills fields only from a discount
            // with Ordem 1.
            if (descontosDocumento.Any() == false && !ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao) return;

            var desconto = descontosDocumento.FirstOrDefault(c => c.Ordem == 1);
            if (desconto != null)
            {
                // A percentual discount code leaves ValorDesconto at 0. Any other code copies the
                // message's Valor.
                detalheTitulo.ValorDesconto = desconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoPercentual.To<int>() ? 0 : desconto.Valor;

                detalheTitulo.DataLimiteDesconto = desconto.Data.ConverteDataParaString("ddMMyy");
            }
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }
        private BancoInterCob400GarantiaHeader ObterRegistroHeaderArquivo()
        {
            var registroHeaderArquivoRemessa = new BancoInterCob400GarantiaHeader()
            {
                TipoOperacao = AcaoRemessaEremissaoDeTitulo.TrimStart('0'),
                NomeEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper().NoSimbols(),
                DataGeracao = DateTime.Today,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NomeBanco = NomeBanco
            };
            return registroHeaderArquivoRemessa;
        }
    }
}
