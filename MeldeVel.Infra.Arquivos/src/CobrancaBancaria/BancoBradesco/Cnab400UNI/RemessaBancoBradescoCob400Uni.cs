/*
 * Builds a CNAB 400 collection remittance file as a list of record objects for a FileHelpers
 * MultiRecordEngine: one header, then one or two detail records per charge document, then a
 * trailer. CrieListaDeRegistros drives the order, and every record draws its sequence number from
 * one instance counter, so records are numbered in the order they are built. Detail type 1 is
 * filled from the document and the account, then adjusted by the discount, fine, interest, protest
 * and guarantor steps. Detail type 2 is emitted only when extra discounts or fine, interest or
 * protest messages target the remittance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400UNI
{
    /// <summary>
    ///     A Remessa Cnab400 - Layout UNI do Bradesco
    /// </summary>
    public class RemessaBancoBradescoCob400Uni : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Sequence counter shared by every record; nothing in this class resets it, so a second
        /// list built on the same instance continues numbering where the first stopped.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Uni()
        {
            // Sets the layout held by the base class for this remittance format.
            LayoutBancario = new BancoBradescoCob400LayoutUni();
        }

        /// <summary>
        /// Registers the four record classes; every object in the list from CrieListaDeRegistros
        /// must be one of these types for the engine to write it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderUni),
                typeof(BancoBradescoCob400Detalhe1Uni),
                typeof(BancoBradescoCob400Detalhe2Uni),
                typeof(BancoBradescoCob400TrailerUni));

        /// <summary>
        /// The order matters: the header is built first so it takes sequence 1, and the trailer is
        /// built last so its sequence equals the total record count. Example with three documents
        /// where only the second has a fine message: header 1, detail1 2, detail1 3, detail2 4,
        /// detail1 5, trailer 6.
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
            var headerArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Detail 1 is built before detail 2 for each document, so detail 2 always follows its
            // own detail 1 in both list position and sequence number.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null) listaDeRegistros.Add(registroDetalhe2);
            }
        }

        /// <summary>
        /// Returns null when there is nothing for a second record; the check happens before a
        /// sequence number is taken, so a skipped record leaves no gap in the numbering.
        /// </summary>
        private BancoBradescoCob400Detalhe2Uni ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto
            };

            // Only messages aimed at the remittance, alone or together with the slip, are
            // considered here and in every Preencher method.
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };

            // Skip(1) drops the first qualifying discount, which PreencherDesconto1 places in
            // detail 1; the remaining discounts feed slots 2 and 3.
            var segundaAPartirDoTerceiroDesconto = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
            var mensagensRodape = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            if (!segundaAPartirDoTerceiroDesconto.Any() && !mensagensRodape.Any())
                return null;

            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Uni
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };

            // The first remaining discount fills slot 2 and the next fills slot 3; any discount
            // after that is not written. Example: four discount messages put the 2nd in slot 2,
            // the 3rd in slot 3, and drop the 4th.
            var desconto2 = segundaAPartirDoTerceiroDesconto.FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += desconto2.Valor;
            }

            var desconto3 = segundaAPartirDoTerceiroDesconto.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto3.Valor;
            }

            // Each footer line takes the first message of its kind: fine goes to Mensagem1,
            // interest to Mensagem2, protest to Mensagem3. A missing kind leaves its line unset.
            var mensagemMulta = mensagensRodape.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemMulta != null)
            {
                registroDetalhe2.Mensagem1 = mensagemMulta.Descricao.ToUpper();
            }

            var mensagemJuros = mensagensRodape.FirstOrDefault( x=> x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJuros != null)
            {
                registroDetalhe2.Mensagem2 = mensagemJuros.Descricao.ToUpper();
            }

            var mensagemProtesto = mensagensRodape.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemProtesto != null)
            {
                registroDetalhe2.Mensagem3 = mensagemProtesto.Descricao.ToUpper();
            }

            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();

            // Agency and account keep only the part before the first hyphen, e.g. "1234-5" becomes
            // "1234"; the account check digit comes from its own field.
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            return registroDetalhe2;
        }

        /// <summary>
        /// Fields set in the initializer are defaults; the Preencher calls below run afterwards and
        /// can overwrite discount, instruction and interest values, so their order relative to the
        /// initializer matters.
        /// </summary>
        private BancoBradescoCob400Detalhe1Uni ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Uni
            {
                IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(),
                Aceite = documento.Aceito,
                EmitenteBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,

                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,

                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,
                CodigoDoBanco = "084"
            };

            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        /// <summary>
        /// Sends "0" instead of the document's own number when the bank issues the slip or
        /// generates the number and the account action is "01"; otherwise the number is sent with
        /// symbols removed.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) &&
                   ContaCorrenteCobranca.AcaoRemessa == "01"
                ? Zero.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        /// <summary>
        /// Uses only the first discount message; later ones go to detail 2.
        /// </summary>
        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Uni registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };

            var primeiroDesconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (primeiroDesconto == null) return;

            // The per-day bonus amount is filled only when the account allows discount per day of
            // early payment and the message code matches the per-calendar-day type; the value is
            // formatted with two decimals and stripped of symbols.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao &&
                primeiroDesconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido
                                                        .To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = primeiroDesconto.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = primeiroDesconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = primeiroDesconto.Valor;
        }

        /// <summary>
        /// A protest message replaces both instruction codes from the document: Instrucao1 becomes
        /// "06" and Instrucao2 the day count padded to two digits, e.g. 5 days gives "05".
        /// </summary>
        private void PreencherProtesto(BancoBradescoCob400Detalhe1Uni registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };

            var mensagemProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemProtesto == null) return;

            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagemProtesto.DiasAplicar.ToString("00");
        }

        /// <summary>
        /// Overrides the per-day interest taken from the document with the value of the first
        /// interest message.
        /// </summary>
        private void PreencherJuros(BancoBradescoCob400Detalhe1Uni registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };

            var mensagemJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJuros == null) return;

            registroDetalhe1.ValorJurosDia = mensagemJuros.Valor;
        }

        /// <summary>
        /// Does nothing when there is no guarantor or it has no name.
        /// </summary>
        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Uni registroDetalhe1, DocumentoCobranca documento)
        {
            if (documento.SacadorAvalista?.Nome == null) return;

            // The tax id is padded to 15 digits, or becomes 15 zeros when blank after removing
            // symbols and spaces. Example: "12345678901" gives "000012345678901", which is then
            // followed by the name.
            var cnpjCpf = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
                ? 0.ToString().PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

            var sacadorAvalista = $"{cnpjCpf}{documento.SacadorAvalista?.Nome ?? " "}";
            registroDetalhe1.SacadorAvalistaEComplemento = sacadorAvalista;
        }

        /// <summary>
        /// string.Concat treats null parts as empty but keeps the separators. Example: "RUA",
        /// "FLORES", "10", no complement, "CENTRO" gives "RUA FLORES, 10 - ,CENTRO".
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var endereco = new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents().ToUpper(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents().ToUpper(),
                ",",
                documento.Sacado.BairroDoFavorecido?.NoAccents().ToUpper(),
            };

            return string.Concat(endereco).Trim().TrimStart();
        }

        /// <summary>
        /// The fine code is "2" when the percentage is above zero and "0" otherwise; with no fine
        /// message both fields stay unset.
        /// </summary>
        private void PreencherMulta(BancoBradescoCob400Detalhe1Uni registroDetalhe1, DocumentoCobranca documento)
        {
            const string semMulta = "0";
            const string multa = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };

            var mensagemMulta = documento.Mensagens.FirstOrDefault(x=> x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemMulta == null) return;

            registroDetalhe1.PercentualMulta = mensagemMulta.Percentual;
            registroDetalhe1.CodigoMulta = mensagemMulta.Percentual > decimal.Zero ? multa : semMulta;
        }

        /// <summary>
        /// Builds a fixed-width id: "0", carteira padded to 3, agency (before the hyphen) padded to
        /// 5, account padded to 7, then the check digit. Example: carteira "9", agency "123-4",
        /// account "45678", digit "3" give "00090012300456783".
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco()
        {
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var dac = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();
            var identificacaoDaEmpresaNoBanco = $"0{carteira}{agencia}{conta}{dac}";
            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// Must be built after all detail records so its sequence number counts every record before
        /// it.
        /// </summary>
        private BancoBradescoCob400TrailerUni ObterTrailer()
        {
            var trailler = new BancoBradescoCob400TrailerUni
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailler;
        }

        /// <summary>
        /// Built first by CrieListaDeRegistros, so on a fresh instance it takes sequence 1; the
        /// generation date is today's date at build time.
        /// </summary>
        private BancoBradescoCob400HeaderUni ObterRegistroHeaderArquivo()
            => new BancoBradescoCob400HeaderUni
            {
                Banco = "084",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "UNIPRIME",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

        /// <summary>
        /// Pre-increment makes the first number 1, not 0.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Maps Cnpj to "2", Cpf to "1" and any other value to "0"; the caller converts the result
        /// to int.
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
