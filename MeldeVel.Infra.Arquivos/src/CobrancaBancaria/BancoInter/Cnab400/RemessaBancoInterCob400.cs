/*
 * Builds the list of records for a Banco Inter CNAB400 remittance file and gives the base class a
 * FileHelpers engine that knows the four record types. CrieListaDeRegistros adds one header, then
 * one detail record per document in ContaCorrenteCobranca.DocumentosCobranca, each optionally
 * followed by a message record, then one trailer. Every record takes its sequence number from the
 * shared counter SequencialRegistroArquivo when it is built, so the numbers follow this build
 * order. Discount, interest and fine instructions come from the document's Mensagens, filtered to
 * those whose destination includes the remittance.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400
{
    /// <summary>Classe para gerar arquivos de remessa de cobrança bancária</summary>
    public class RemessaBancoInterCob400 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Bank name written into the header record.
        /// </summary>
        private const string NomeBanco = "Inter";
        /// <summary>
        /// Discount type codes for the detail record: NumeroUm marks a fixed-value discount and
        /// NumeroDois a percentage discount, as set in PreencherDesconto.
        /// </summary>
        private const string NumeroUm = "1";
        private const string NumeroDois = "2";
        /// <summary>
        /// Remittance action code for title entry. The header also uses it for TipoRegistro, and
        /// for TipoOperacao after its leading zero is trimmed.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";

        /// <summary>
        /// Running sequence counter shared by the header, detail, message and trailer records. It
        /// starts at 0 on a new instance and is only advanced through
        /// ObterSequencialRegistroNoArquivo.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Counts detail records only, not message records, and feeds the trailer's
        /// QuantidadeBoletos.
        /// </summary>
        private int _quantidadeBoleto = 0;

        /// <summary>
        /// Construtor da classe
        /// chama o metodo para carregar as carteiras disponiveis 
        /// </summary>
        public RemessaBancoInterCob400()
        {
            // Assigns the base-class layout, which carries the carteiras, boleto formats and bank
            // tables for code 077.
            LayoutBancario = new BancoInterCob400Layout();
        }

        /// <summary>Crie engine de geracao do arquivo</summary>
        /// <returns></returns>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(typeof(BancoInterCob400Trailer),
                typeof(BancoInterCob400Header),
                typeof(BancoInterCob400Detalhe),
                typeof(BancoInterCob400Detalhe2));

        /// <summary>Métodos para a construção da lista de registros</summary>
        /// <returns>Lista tipada</returns>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // Holds records of different types in the order they are written, so it is typed as
            // object for the multi-record engine.
            List<object> listaDeRegistros = new List<object>();

            // The order matters: the header must take sequence 1 before any detail is built, and
            // the trailer must come last so it gets the final number and the full boleto count.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>Método responsável em adicionar o trailler do arquivo de remessa</summary>
        /// <param name="listaDeRegistros">Lista de registros</param>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // Built only after all details exist, because it reads _quantidadeBoleto and takes the
            // next sequence number.
            BancoInterCob400Trailer bdoTrailerRemssa = ObterTrailer();
            listaDeRegistros.Add(bdoTrailerRemssa);
        }

        /// <summary>Método para obter o trailer</summary>
        /// <returns></returns>
        private BancoInterCob400Trailer ObterTrailer()
        {
            // Example: two documents, the first with a message record and the second without, give
            // the sequence header 1, detail 2, message 3, detail 4, trailer 5. QuantidadeBoletos
            // is "2".
            return new BancoInterCob400Trailer
            {
                QuantidadeBoletos = _quantidadeBoleto.ToString(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };
        }

        /// <summary>Método responsável em adicionar os registros de dados na lista de registros</summary>
        /// <param name="listaDeRegistros">Lista de registros</param>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // An empty document list still produces a file with just a header and a trailer. The
            // trailer then has QuantidadeBoletos "0" and sequence 2.
            foreach (DocumentoCobranca documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var bancoInterCob400Detalhe = ObterRegistroDetalhe(documento);
                listaDeRegistros.Add(bancoInterCob400Detalhe);
                // Incremented only for detail records, so message records don't inflate the
                // trailer's boleto count.
                _quantidadeBoleto++;

                // Built after the detail record, so it takes the next sequence number and sits
                // directly below its title in the file.
                object registroMensagem = ObterRegistroMensagem(documento);
                if (registroMensagem != null)
                    listaDeRegistros.Add(registroMensagem);
            }
        }

        /// <summary>Método responsável em construir os dados do registro de 2 mensagens no arquivo do Inter</summary>
        /// <param name="documento">O documento com as descrições das mensagens para montar o registro</param>
        private object ObterRegistroMensagem(DocumentoCobranca documento)
        {
            // No message record is written when the bank emits the boleto.
            if (documento.BancoEmiteBoleto) return null;

            List<TipoMensagemEnum> tipoDeMensagens = new List<TipoMensagemEnum>()
                {
                    TipoMensagemEnum.Desconto,
                    TipoMensagemEnum.Protesto,
                    TipoMensagemEnum.Outras,
                };

            List<DestinoMensagenEnum> destinoMensagem = new List<DestinoMensagenEnum>()
                {
                    DestinoMensagenEnum.BoletoERemessa,
                    DestinoMensagenEnum.Remessa
                };

            // Keeps only discount, protest and other messages aimed at the remittance. Any such
            // message, including an Ordem 1 discount that is handled in the detail record instead,
            // makes the record below be written even if none of its message fields get filled.
            List<IMensagem> mensagens = documento.Mensagens
                .Where(x => tipoDeMensagens.Contains(x.TipoEnum) && destinoMensagem.Contains(x.DestinoEnum)).ToList();
            if (!mensagens.Any()) return null;

            BancoInterCob400Detalhe2 bdoDetalhe2 = new BancoInterCob400Detalhe2
            {
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString(),
                NossoNumero = documento.NossoNumero
            };

            // The second discount is the first discount message with Ordem 2; the first one, Ordem
            // 1, is filled in the detail record by PreencherDesconto. If several messages share
            // Ordem 2, only the first is used.
            IMensagem descontoUm = mensagens.FirstOrDefault(c => c.Ordem == 2 && c.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagem.Contains(c.DestinoEnum));
            if (descontoUm != null)
            {
                // A percentage discount fills the percentage text and zeroes the value; any other
                // instruction code does the reverse. The percentage is formatted by N2 with two
                // decimals (2.5 becomes 2.50, or 2,50 under a comma-decimal culture) before
                // RemoveCharacter is applied with the characters ",.".
                bdoDetalhe2.PercentualDesconto2 = descontoUm.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoPercentual.To<int>()
                    ? descontoUm.Percentual.ToString("N2").RemoveCharacter(",.", "")
                    : decimal.Zero.ToString();
                bdoDetalhe2.ValorDesconto2 = descontoUm.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoPercentual.To<int>()
                        ? decimal.Zero
                        : descontoUm.Valor;
                bdoDetalhe2.Mensagem2 = descontoUm.Descricao.ToUpper().RemoverTagHtml();
                bdoDetalhe2.DataLimiteDesconto2 = descontoUm.Data.ConverteDataParaString("ddMMyy");
            }

            // The third discount slot uses the discount message with Ordem 3, with the same
            // percentage-or-value rule as above.
            IMensagem descontoDois = mensagens.FirstOrDefault(c => c.Ordem == 3 && c.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagem.Contains(c.DestinoEnum));
            if (descontoDois != null)
            {
                bdoDetalhe2.PercentualDesconto3 = descontoDois.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoPercentual.To<int>()
                    ? descontoDois.Percentual.ToString("N2").RemoveCharacter(",.", "")
                    : decimal.Zero.ToString();
                bdoDetalhe2.ValorDesconto3 = descontoDois.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoPercentual.To<int>()
                        ? decimal.Zero
                        : descontoDois.Valor;
                bdoDetalhe2.Mensagem3 = descontoDois.Descricao.ToUpper().RemoverTagHtml();
                bdoDetalhe2.DataLimiteDesconto3 = descontoDois.Data.ConverteDataParaString("ddMMyy");
            }

            // Only the first protest message is used and goes to Mensagem4; Mensagem5 likewise
            // takes only the first message of type Outras.
            IMensagem mensagemProtesto = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagem.Contains(x.DestinoEnum));
            if (mensagemProtesto != null)
                bdoDetalhe2.Mensagem4 = mensagemProtesto.Descricao.ToUpper().RemoverTagHtml();

            IMensagem outras = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagem.Contains(x.DestinoEnum));
            if (outras != null)
                bdoDetalhe2.Mensagem5 = outras.Descricao.ToUpper().RemoverTagHtml();

            return bdoDetalhe2;
        }

        /// <summary>
        /// Pre-increment, so the first call returns 1 and each call moves the counter for the whole
        /// file.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Maps the generic inscription type to the bank's two-digit code. Any type not listed
            // falls to NaoTem.
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return AcaoRemessaEntradaTitulo;
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return TipoDeInscricaoBancoInter.Cnpj;
                case EnumTipoDeInscricaoGenerico.PisPasep:
                    return TipoDeInscricaoBancoInter.PIS_PASEP;
                default:
                    return TipoDeInscricaoBancoInter.NaoTem;
            }
        }

        /// <summary>Método responsável em construir os dados do registro na remessa de cobrança</summary>
        /// <param name="documento">O documento com os dados a ser montado o registro na remessa</param>
        /// <returns>Registro preenchido com as informações do boleto</returns>
        private BancoInterCob400Detalhe ObterRegistroDetalhe(DocumentoCobranca documento)
        {
            // Every field in this initializer is evaluated here, so SequencialRegistro is taken at
            // this point, before the message record that follows this detail.
            BancoInterCob400Detalhe detalheTitulo = new BancoInterCob400Detalhe
            {
                Carteira = documento.Carteira,
                Agencia = documento.ContaCorrenteCedente.NumeroDaAgencia.RemovaSimbolos().RemovaEspacos(),
                ContaCorrente = documento.ContaCorrenteCedente.NumeroDaConta.RemovaSimbolos().RemovaEspacos(),
                NumeroControle = documento.NumeroControle,
                DataVencimento = documento.DataVencimento,
                ValorTitulo = documento.ValorDocumento,
                DataLimitePagamento = documento.DiaLimitePagamento.ToString(),
                EspecieTitulo = documento.TipoDocumento, //Tipo de documento advindo do banco(encontrado nas tabelas do banco)
                ValorAbatimento = documento.ValorAbatimento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoPagador = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomePagador = documento.Sacado.Nome.RemovaAcentos().ToUpper(),
                Identificacao = "N",
                IdentificacaoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                EnderecoPagador = ObterEnderecoCompletoSacado(documento),
                CepPagador = documento.Sacado.Cep.RemovaSimbolos(),
                SeuNumero = documento.NumeroDocumento.Split(' ')[0],
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString(),
            };

            // The Nosso Número is filled when the bank neither emits the boleto nor generates the
            // number, or when the action is not title entry. Example: BancoEmiteBoleto true with
            // action "01" leaves it unset; the same document with action "02" gets it.
            if (!(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) || AcaoRemessaEntradaTitulo != ContaCorrenteCobranca.AcaoRemessa)
            {
                detalheTitulo.NossoNumero = documento.NossoNumero.NoSimbols();
            }

            // These three steps each read their own message type and only overwrite their own
            // fields. They leave them unset when no matching message exists.
            PreencherDesconto(detalheTitulo, documento);
            PreencherJuros(detalheTitulo, documento);
            PreencherMulta(detalheTitulo, documento);

            return detalheTitulo;
        }

        /// <summary>Método responsável em construir os dados da multa</summary>
        /// <param name="detalheTitulo"></param>
        /// <param name="documento">Documento com os dados das intruções de multa</param>
        private void PreencherMulta(BancoInterCob400Detalhe detalheTitulo, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Only the first fine message aimed at the remittance is used.
            IMensagem multas = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multas == null) return;

            // A percentage fine writes code "2", a zero value and the formatted percentage. Any
            // other instruction code writes "1", the message's value and percentage "0".
            detalheTitulo.Multa = multas.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>() ? "2" : "1";
            detalheTitulo.ValorMulta = multas.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>() ? decimal.Zero : multas.Valor;
            detalheTitulo.DataMulta = multas.Data.ConverteDataParaString("ddMMyy");
            detalheTitulo.PercentualMulta = multas.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>() ?
                multas.Percentual.ToString("N2").RemoveCharacter(",.", "") : decimal.Zero.ToString();
        }

        /// <summary>Método responsável em construir os dados do campode endereço</summary>
        /// <param name="documento">Documento de boleto com o endereço do sacado</param>
        /// <returns></returns>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // string.Concat treats null parts as empty, so missing address parts leave only the
            // separators behind. Example: "Rua", "Flores", "10", "Centro" gives "RUA FLORES, 10,
            // CENTRO". All parts null give " , , ", which the trim below turns into ", ,".
            string endereco = string.Concat(
                documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                ", ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
                ", ",
                documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper());
            endereco = endereco.Trim();
            endereco = endereco.TrimStart();
            return endereco;
        }

        /// <summary>Método responsável em montagem os deados com a informação dos juros</summary>
        /// <param name="detalheTitulo"></param>
        /// <param name="documento">Documento de boleto com as informações de métodos para cálculo de juros</param>
        private void PreencherJuros(BancoInterCob400Detalhe detalheTitulo, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Only the first interest message aimed at the remittance is used.
            IMensagem jurosPorAtraso = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (jurosPorAtraso == null) return;

            // A per-day value gives code "1", the message's value and percentage "0". Any other
            // instruction code gives "2", a zero value and the formatted percentage.
            detalheTitulo.Juros = jurosPorAtraso.CodigoInstrucao.To<int>() == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>() ? "1" : "2";
            detalheTitulo.ValorJuros = jurosPorAtraso.CodigoInstrucao.To<int>() == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>() ? jurosPorAtraso.Valor : decimal.Zero;
            detalheTitulo.DataJuros = jurosPorAtraso.Data.ConverteDataParaString("ddMMyy");
            detalheTitulo.PercentualJuros = jurosPorAtraso.CodigoInstrucao.To<int>() != TipoJurosPorAtrasoEnum.ValorPorDia.To<int>() ?
                jurosPorAtraso.Percentual.ToString("N2").RemoveCharacter(",.", "") : decimal.Zero.ToString();
        }

        /// <summary>Metodo para preeencher os campos de desconto</summary>
        /// <param name="detalheTitulo"></param>
        /// <param name="documento">Documento com os dados de cálculo dos descontos</param>
        private void PreencherDesconto(BancoInterCob400Detalhe detalheTitulo, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagem = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Collects the discount messages aimed at the remittance; only the one with Ordem 1 is
            // written to the detail record.
            List<IMensagem> descontos = documento.Mensagens.Where(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagem.Contains(d.DestinoEnum)).ToList();
            // Returns early only when there is no discount message and the account has no per-day
            // anticipation discount. Otherwise it continues, but the fields are still set only if
            // an Ordem 1 discount exists.
            if (!descontos.Any() && !ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao)
                return;

            IMensagem descontoUm = descontos.FirstOrDefault(c => c.Ordem == 1);
            if (descontoUm != null)
            {
                // A percentage discount writes NumeroDois with the formatted percentage and a zero
                // value. Any other instruction code writes NumeroUm with the value and percentage
                // "0".
                detalheTitulo.Desconto = descontoUm.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoPercentual.To<int>()
                    ? NumeroDois
                    : NumeroUm;
                detalheTitulo.ValorDesconto1 = descontoUm.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoPercentual.To<int>()
                    ? decimal.Zero
                    : descontoUm.Valor;
                detalheTitulo.PercentualDesconto1 = descontoUm.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoPercentual.To<int>()
                    ? descontoUm.Percentual.ToString("N2").RemoveCharacter(",.", "")
                    : decimal.Zero.ToString();
                detalheTitulo.DataDesconto = descontoUm.Data.ConverteDataParaString("ddMMyy");
            }
        }

        #region Header Remessa
        /// <summary>Método responsável em adicionar o registro Heder na lista de registros do arquivo de cobrança</summary>
        /// <param name="listaDeRegistros">Lista de registros</param>
        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            // Must be the first record built, so the header receives sequence number 1.
            BancoInterCob400Header registroHeaderArquivo = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// Metodo para obter os dados do header
        /// </summary>
        /// <returns></returns>
        private BancoInterCob400Header ObterRegistroHeaderArquivo()
        {
            // TipoOperacao becomes "1" after the leading zero of "01" is trimmed, while
            // TipoRegistro keeps "01". DataGeracao is the local date at build time, and
            // SequencialRemessa comes from the account's remittance number.
            var headerRemessa = new BancoInterCob400Header
            {
                // Dados do cabeçalho
                TipoOperacao = AcaoRemessaEntradaTitulo.TrimStart('0'),
                LiteralRemessa = "REMESSA",
                TipoRegistro = AcaoRemessaEntradaTitulo,
                LiteralServico = "COBRANCA",
                NomeEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper().NoSimbols(),
                DataGeracao = DateTime.Today,
                SequencialRemessa = ContaCorrenteCobranca.NumeroRemessa,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                CodigoDoBanco = "077",
                NomeBanco = NomeBanco
            };
            return headerRemessa;
        }

        #endregion
    }
}
