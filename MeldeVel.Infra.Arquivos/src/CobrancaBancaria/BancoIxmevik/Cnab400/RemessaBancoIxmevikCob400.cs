/*
 * Builds the ordered list of fixed-width records for a bank collection remittance file and
 * supplies the FileHelpers MultiRecordEngine that can write each record type in it. The list holds
 * one header, then a transaction record for each collection document, each one followed by a
 * guarantor record when that document has one, and ends with a trailer. Every record draws its
 * sequence number from one counter shared by the instance, so the numbers follow the order in
 * which records are built. For example, two documents where only the first has a guarantor give:
 * header 1, transaction 2, guarantor 3, transaction 4, trailer 5.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIxmevik.Cnab400
{
    internal class RemessaBancoIxmevikCob400 : BaseGerarArquivoRemessaCobranca
    {
        #region Propriedades

        private const int Zero = 0;

        /// <summary>
        /// Starts at zero and ObterSequenciaRegistro pre-increments it, so the first record built
        /// gets "1". Each record calls it exactly once.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        #endregion

        #region Construtor

        /// <summary>
        /// Assigns the layout in the constructor, so it is set before any other member of the
        /// instance runs.
        /// </summary>
        public RemessaBancoIxmevikCob400() => LayoutBancario = new BancoIxmevikCob400Layout();

        #endregion

        #region Métodos Protegidos

        /// <summary>
        /// Lists every concrete type that CrieListaDeRegistros can put in the list, including the
        /// 444 subclass and the guarantor record, so the engine can handle each record it is given.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
            typeof(BancoIxmevikCob400Header),
            typeof(BancoIxmevikCob400RegistroTransacao),
            typeof(BancoIxmevikCob400RegistroTransacao444),
            typeof(BancoIxmevikCob400RegistroSacador),
            typeof(BancoIxmevikCob400Trailer));

        /// <summary>
        /// The order of these calls sets the numbering. The header is built first and takes 1. The
        /// trailer is built last, so its number equals the total count of records, itself included.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailer(listaDeRegistros);

            return listaDeRegistros;
        }
        #endregion

        #region Métodos Privados

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        /// <summary>
        /// Adds the guarantor record right after its own transaction record. Documents without a
        /// guarantor add only one record.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroTransacao = ObterRegistroTransacao(documento);
                listaDeRegistros.Add(registroTransacao);

                var registroDoSacador = ObterRegistroSacador(documento);
                if (registroDoSacador != null)
                    listaDeRegistros.Add(registroDoSacador);
            }
        }

        private void AdicioneTrailer(List<object> listaDeRegistros)
        {
            var registroTrailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(registroTrailer);
        }

        private BancoIxmevikCob400Header ObterRegistroHeaderArquivo()
            => new BancoIxmevikCob400Header
            {
                CodigoServico = "01",
                LiteralServico = "COBRANCA",

                CodigoRegistro = "0",

                CodigoRemessa = "1",
                LiteralRemessa = "REMESSA",

                CodigoEmpresa = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.EmMaisculo().RemovaAcentos(),
                CodigoBanco = "637",
                NomeBanco = "BANCO IXMEVIK SA",

                DataGravacao = DateTime.Today,

                NumeroSequencial = ObterSequenciaRegistro()
            };

        /// <summary>
        /// Picks the subclass that carries the invoice key when the document asks for invoice data
        /// in the remittance. The cast below cannot fail, because the instance was created on the
        /// line above it.
        /// </summary>
        private BancoIxmevikCob400RegistroTransacao ObterRegistroTransacao(DocumentoCobranca documento)
        {
            BancoIxmevikCob400RegistroTransacao registroTransacao;

            if (!documento.GerarRegistroNotaFiscalNaRemessa)
                registroTransacao = new BancoIxmevikCob400RegistroTransacao();
            else
            {
                registroTransacao = new BancoIxmevikCob400RegistroTransacao444();
                ((BancoIxmevikCob400RegistroTransacao444)registroTransacao).ChaveNfe = ObterChaveNfeSeNecessario(documento);
            }

            var registroTransacaoTipado = registroTransacao;

            registroTransacaoTipado.CodigoEmpresa = documento.CodigoConvenio.RemovaEspacos();
            registroTransacaoTipado.Aceite = documento.Aceito;

            registroTransacaoTipado.IdentificaoInscricaoEmpresa = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao);
            registroTransacaoTipado.NumeroInscricaoEmpresa = documento.Cedente.CnpjCpf?.RemovaSimbolos();

            // Takes the occurrence code from the account rather than from the document, so every
            // title in one file carries the same action.
            registroTransacaoTipado.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;

            registroTransacaoTipado.Instrucao1 = documento.CodigoInstrucao1;
            registroTransacaoTipado.Instrucao2 = documento.CodigoInstrucao2;

            registroTransacaoTipado.SeuNumero = documento.NumeroDocumento.NoSpaces();
            registroTransacaoTipado.DataEmissao = documento.DataDocumento;
            registroTransacaoTipado.DataVencimento = documento.DataVencimento;
            registroTransacaoTipado.ValorDoTitulo = documento.ValorDocumento;

            registroTransacaoTipado.IdentificacaoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao);
            registroTransacaoTipado.NumeroInscricaoSacado = documento.Sacado.CnpjCpf.NoSimbols();
            registroTransacaoTipado.NomeSacado = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper();
            registroTransacaoTipado.Logradouro = ObterEnderecoCompletoSacado(documento);

            registroTransacaoTipado.Cep = documento.Sacado.Cep?.NoAccents().NoSimbols();
            registroTransacaoTipado.Bairro = documento.Sacado.BairroDoFavorecido?.NoSimbols().EmMaisculo().RemovaSimbolos().RemovaAcentos();
            registroTransacaoTipado.Cidade = documento.Sacado.Cidade?.NoSimbols().EmMaisculo().RemovaSimbolos().RemovaAcentos();
            registroTransacaoTipado.Estado = documento.Sacado.Uf?.EmMaisculo();

            // By default the discount date is the due date written as day, month and two-digit
            // year, or empty when there is no discount. PreencherDesconto1 may overwrite both this
            // date and the value.
            registroTransacaoTipado.DataDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroTransacaoTipado.ValorDesconto = documento.ValorDesconto;

            registroTransacaoTipado.Especie = documento.TipoDocumento;

            // Taken before any guarantor record for this document is built, so the transaction
            // always numbers below its guarantor record.
            registroTransacaoTipado.NumeroSequencial = ObterSequenciaRegistro();

            // PreencherJuros may replace this default with the value from an interest message.
            registroTransacaoTipado.JurosDia = documento.JurosPorDia;
            registroTransacaoTipado.Abatimento = documento.ValorAbatimento;
            registroTransacaoTipado.Carteira = ContaCorrenteCobranca.OutrasInformacoes1;

            registroTransacaoTipado.CodigoBanco = "637";
            registroTransacaoTipado.Moeda = ContaCorrenteCobranca.OutrasInformacoes2;

            registroTransacaoTipado.UsoDaEmpresa = documento.NumeroControle;

            // These run after the defaults above, so values from messages replace the ones taken
            // from document fields. Protest handling must come after the instructions are copied,
            // because it looks at Instrucao1 and Instrucao2.
            PreencherDesconto1(registroTransacaoTipado, documento);
            PreencherMulta(registroTransacaoTipado, documento);
            PreencherJuros(registroTransacaoTipado, documento);
            PreencherProtesto(registroTransacaoTipado, documento);
            PreencherSacadorAvalista(registroTransacaoTipado, documento);

            return registroTransacaoTipado;
        }

        /// <summary>
        /// Uses only the first invoice and left-pads its key with zeros to 44 characters. It
        /// returns an empty string when there is no invoice list, no invoice or no key. PadLeft
        /// does not shorten a key that is already longer.
        /// </summary>
        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento) => documento.NotasFiscais?.FirstOrDefault()?.Chave?.PadLeft(44, '0') ?? "";

        private void PreencherDesconto1(BancoIxmevikCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)
        {
            // Only messages aimed at the remittance, alone or together with the slip, count.
            // Messages for other destinations are ignored. When none matches, the defaults set
            // from ValorDesconto stay in place.
            var destinosValidos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var descontoPrimeiroDia = documento.Mensagens.FirstOrDefault(
                m => m.TipoEnum == TipoMensagemEnum.Desconto
                && destinosValidos.Contains(m.DestinoEnum));

            if (descontoPrimeiroDia == null) return;

            registroTransacao.DataDesconto = descontoPrimeiroDia.Data.ToString("ddMMyy");
            registroTransacao.ValorDesconto = descontoPrimeiroDia.Valor;
        }

        private void PreencherMulta(BancoIxmevikCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)
        {
            var destinosValidos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var multaMensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinosValidos.Contains(x.DestinoEnum));

            // With no fine message, the code becomes the integer of NaoTemMulta as text. The rate
            // and days fields stay unset.
            if (multaMensagem == null)
            {
                registroTransacao.CodigoMulta = TipoMultaEnum.NaoTemMulta.To<int>().ToString();
                return;
            }
            else
            {
                registroTransacao.CodigoMulta = multaMensagem.CodigoInstrucao;
                // When the message's instruction code equals the integer of Percentual, the
                // percentage is written with four decimals (N4). Otherwise the value is written
                // with two decimals (N2). NoSimbols then runs on that text.
                registroTransacao.ValorOuTaxaDeMulta = multaMensagem.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>() ? multaMensagem.Percentual.ToString("N4").NoSimbols() : multaMensagem.Valor.ToString("N2").NoSimbols();
                // The "00" format pads to at least two digits, so 5 days becomes "05".
                registroTransacao.DiasParaAplicarMulta = multaMensagem.DiasAplicar.ToString("00");
            }
        }

        private void PreencherJuros(BancoIxmevikCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)
        {
            var destinosValidos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var jurosMensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinosValidos.Contains(x.DestinoEnum));

            if (jurosMensagem == null)
                return;

            registroTransacao.JurosDia = jurosMensagem.Valor;
        }

        private void PreencherProtesto(BancoIxmevikCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)
        {
            // The protest code goes into the first empty instruction slot. Instrucao2 is skipped
            // when Instrucao1 already holds that code, so the code is never written twice.
            var destinosValidos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var instrucoesComProtestoRemedido = new List<string> { "94" };
            var protestoMensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinosValidos.Contains(x.DestinoEnum));

            // Example: Instrucao1 "06" and Instrucao2 empty leads to Instrucao2 = "94". When both
            // slots are filled, no code is added, but the protest days are still written.
            if (protestoMensagem != null)
            {
                if (string.IsNullOrEmpty(registroTransacao.Instrucao1))
                {
                    registroTransacao.Instrucao1 = "94";
                }
                else if (string.IsNullOrEmpty(registroTransacao.Instrucao2) && !instrucoesComProtestoRemedido.Contains(registroTransacao.Instrucao1))
                {
                    registroTransacao.Instrucao2 = "94";
                }

                registroTransacao.DiasParaProtesto = protestoMensagem.DiasAplicar.ToString("00");
            }
        }

        private void PreencherSacadorAvalista(BancoIxmevikCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)
        {
            // Leaves the field untouched when there is no guarantor or the guarantor has no name.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            registroTransacao.SacadorOuAvalista = documento.SacadorAvalista?.Nome?.ToUpper();
        }

        /// <summary>
        /// Used for the company's and the payer's inscription types alike. Cpf maps to "01", Cnpj
        /// to "02", and any other value to "00".
        /// </summary>
        private string ObterTipoDeInscricao(Bancos.EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case Bancos.EnumTipoDeInscricaoGenerico.Cpf:
                    return "01";
                case Bancos.EnumTipoDeInscricaoGenerico.Cnpj:
                    return "02";
                default:
                    return "00";
            }
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Joins address type, street, number and complement with single spaces. A null Sacado
            // or a null part becomes empty text rather than throwing. Trim only affects the ends
            // of the string.
            var enderecoSacado = ($"{documento.Sacado?.TipoDeEndereco} {documento.Sacado?.Endereco} " +
                                 $"{documento.Sacado?.NumeroDoEndereco} {documento.Sacado?.ComplementoDoEndereco}")
                                     .RemovaSimbolos().NoAccents().ToUpper().Trim();
            enderecoSacado = enderecoSacado.TrimStart();
            return enderecoSacado;
        }

        private BancoIxmevikCob400RegistroSacador ObterRegistroSacador(DocumentoCobranca documento)
        {
            // A guarantor record exists only when the guarantor has a tax number; a missing
            // SacadorAvalista yields no record, like the null-tolerant checks elsewhere.
            if (string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf))
                return null;

            var registroSacador = new BancoIxmevikCob400RegistroSacador
            {
                CodigoInscricao = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                NumeroInscricao = documento.Sacado.CnpjCpf?.RemovaSimbolos(),
                Logradouro = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep?.NoAccents().NoSimbols(),
                Bairro = documento.Sacado.BairroDoFavorecido?.NoSimbols().EmMaisculo().RemovaSimbolos().RemovaAcentos(),
                Cidade = documento.Sacado.Cidade?.NoSimbols().EmMaisculo().RemovaSimbolos().RemovaAcentos(),
                Estado = documento.Sacado.Uf?.EmMaisculo(),
                NumeroSequencial = ObterSequenciaRegistro()
            };

            return registroSacador;
        }

        /// <summary>
        /// Holds nothing but its sequence number. Because it is built last, that number is the
        /// record count of the whole file.
        /// </summary>
        private BancoIxmevikCob400Trailer ObterTrailer(List<object> listaDeRegistro)
        {
            var trailerDoArquivo = new BancoIxmevikCob400Trailer
            {
                NumeroSequencial = ObterSequenciaRegistro()
            };

            return trailerDoArquivo;
        }

        private string ObterSequenciaRegistro()
        {
            // Pre-increment means the value returned is the new count. The string is the plain
            // decimal number with no padding.
            var proximoNumero = ++SequencialRegistroArquivo;
            return proximoNumero.ToString();
        }

        #endregion
    }
}
