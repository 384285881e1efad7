/*
 * Builds a Bradesco CNAB 400 collection remittance by giving the base generator a FileHelpers
 * MultiRecordEngine and the ordered list of record objects to write. The list holds a header, then
 * for each collection document a type-1 detail, an optional type-2 detail and a type-6 detail, and
 * finally a trailer. Every record takes its sequence number from one instance counter at the
 * moment it is built, so build order fixes the numbering. The counter is not reset in this class,
 * so building a second list on the same instance continues from the last number. Agency, account
 * and carriage come from ContaCorrenteCobranca unless a document marks a different issuer.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER
{
    public class RemessaBancoBradescoCob400Ser : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Used only to return "0" as the nosso número when the bank assigns it.
        /// </summary>
        const int Zero = 0;

        /// <summary>
        /// Starts at 0, so the first record built, the header, gets sequence 1.
        /// </summary>
        int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Ser()
        {
            LayoutBancario = new BancoBradescoCob400SerLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Lists the record classes the engine may write; every object in the list from
            // CrieListaDeRegistros must be an instance of one of these types.
            return new MultiRecordEngine(typeof(BancoBradescoCob400HeaderSer),
                typeof(BancoBradescoCob400Detalhe1Ser),
                typeof(BancoBradescoCob400Detalhe2Ser),
                typeof(BancoBradescoCob400Detalhe6Ser),
                typeof(BancoBradescoCob400Detalhe7Ser),
                typeof(BancoBradescoCob400TrailerSer));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // Header, details and trailer must be built in this order, because each takes the next
            // sequence number when it is built.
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
            // Example: with two documents where only the first has a type-2 record, the numbers
            // are header 1, then 2, 3 and 4 for the first document, 5 and 6 for the second, and 7
            // for the trailer.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                // A null type-2 record has not taken a sequence number, so skipping it leaves no
                // gap in the numbering.
                if (registroDetalhe2 != null) listaDeRegistros.Add(registroDetalhe2);
                var registroDetalhe6 = ObterRegistroDetalhe6(documento);
                listaDeRegistros.Add(registroDetalhe6);
            }
        }

        private BancoBradescoCob400Detalhe6Ser ObterRegistroDetalhe6(DocumentoCobranca documento)
        {
            var registroDetalhe = new BancoBradescoCob400Detalhe6Ser();

            // Only the part before the hyphen is kept, so "1234-5" becomes "1234"; unlike the
            // identification in detail 1, it is not padded here.
            registroDetalhe.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe.NossoNumero = ObterNossoNumero(documento);
            registroDetalhe.Carteira = documento.Carteira;
            // The type-6 record is built after detail 1 and any detail 2 of the same document, so
            // it takes the highest number of the three.
            registroDetalhe.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();

            return registroDetalhe;
        }

        private BancoBradescoCob400Detalhe2Ser ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto
            };
            var destinoMensagenm = new List<DestinoMensagenEnum>
            { DestinoMensagenEnum.BoletoERemessa,
              DestinoMensagenEnum.Remessa,
            };
            // The first eligible discount is left out because PreencherDesconto1 writes it into
            // detail 1 using the same filter and the same order.
            var descontosAdicionais = documento.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum))
                .Skip(1)
                .ToList();
            var mensagensDeLeitura = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x => x.Ordem).ToList();
            var instrucoesDoCedente = documento.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x => x.Ordem).ToList();

            // Penalty, interest and protest texts alone do not create the record; it is needed
            // only for a second or third discount or an issuer instruction. Returning here comes
            // before the record takes a sequence number.
            if (!descontosAdicionais.Any() && !instrucoesDoCedente.Any())
                return null;

            var registroDetalhe = new BancoBradescoCob400Detalhe2Ser
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var desconto2 = descontosAdicionais.FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe.DataLimiteDesconto2 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe.ValorDesconto2 += desconto2.Valor;
            }

            // The third discount is the second item in descontosAdicionais; any further discounts
            // are not written.
            var desconto3 = descontosAdicionais.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registroDetalhe.DataLimiteDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe.ValorDesconto3 = desconto3.Valor;
            }

            if (documento.BancoEmiteBoleto)
            {
                // Contains is case-sensitive, so only descriptions already in upper case are
                // removed by this filter.
                instrucoesDoCedente =
                    instrucoesDoCedente.Where(x => !x.Descricao.Contains("Numero(s) da(s) Nota(s) e Parcela".ToUpper())).ToList();

                if (!string.IsNullOrEmpty(documento.Demonstrativo))
                {
                    // Line breaks become '#' so that only the first line is kept: "Pedido
                    // 10\nParcela 1" gives "PEDIDO 10". A '#' already in the text also cuts it off
                    // there.
                    var demonstrativo = documento.Demonstrativo.Replace("\n", "#").RemoverTagHtml().ToUpper()
                        .Split('#')[0];
                    // Inserted at position 0, the demonstrativo comes right after the penalty,
                    // interest and protest texts.
                    instrucoesDoCedente.Insert(0, new Mensagem { Descricao = demonstrativo });
                }
            }

            // Penalty, interest and protest texts fill the first slots, and issuer instructions
            // follow them.
            var todasAsMensagensValidas = new List<IMensagem>();
            todasAsMensagensValidas.AddRange(mensagensDeLeitura);
            todasAsMensagensValidas.AddRange(instrucoesDoCedente);

            // Only four slots exist: indexes 0 to 3 map to Mensagem1 to Mensagem4, and later
            // messages are dropped. Names are resolved by reflection as public fields, so if a
            // field is missing the null check skips that message without an error.
            for (int i = 0; i < todasAsMensagensValidas.Count; i++)
            {
                if (i > 3)
                    break;

                var nomeCampo = $"Mensagem{i + 1}";
                var campoMensagem = registroDetalhe.GetType().GetField(nomeCampo);
                campoMensagem?.SetValue(registroDetalhe, todasAsMensagensValidas[i].Descricao.ToUpper().RemoverTagHtml());
            }

            // This record takes its carriage from the account, whereas detail 6 takes it from the
            // document.
            registroDetalhe.NossoNumero = ObterNossoNumero(documento);
            registroDetalhe.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Must run after the account defaults above so that a differing issuer's agency and
            // account replace them.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe);

            return registroDetalhe;
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2Ser registroDetalhe2)
        {
            // The agency is replaced only when this flag is set and an agency is given; the
            // account is replaced only when one is also given.
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = (documento.AgenciaCedente.Split('-'))[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var split = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = split[0];
            // Without a hyphen the account digit keeps the value set from the collection account.
            if (split.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = split[1];
            }
        }

        private BancoBradescoCob400Detalhe1Ser ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // The type-1 record carries the main title data; the Preencher calls below then refine
            // or overwrite some of these fields.
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Ser
            {
                IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento),
                CodigoDoBanco = "237",
                Aceite = documento.Aceito,
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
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
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            // Order matters: PreencherProtesto can replace the Instrucao1 and Instrucao2 codes
            // taken from the document.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        string ObterNossoNumero(DocumentoCobranca documento)
        {
            // When the bank issues the slip or generates the number and the action is "01", the
            // field is sent as "0"; otherwise the document's number is sent without symbols.
            if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01")
                return Zero.ToString();
            return documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Ser registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            { DestinoMensagenEnum.BoletoERemessa,
              DestinoMensagenEnum.Remessa
            };
            var mensagemDeDesconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (mensagemDeDesconto == null) return;

            // The per-day discount is filled only when the account allows discounts per day of
            // early payment and the message code is the per-calendar-day value code; the value is
            // formatted with two decimals before symbols are removed.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao &&
                mensagemDeDesconto.CodigoInstrucao.To<int>() ==
                TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoPorDia = (mensagemDeDesconto.Valor.ToString("N2")).RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = mensagemDeDesconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagemDeDesconto.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Ser registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            // A protest message gives instruction "06" with its days; without one, only the
            // Negativar option gives "07" with DiasProtesto. ToString("00") pads the days, so 5
            // becomes "05".
            var mensagemDeProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeProtesto == null)
            {
                if (documento.ProtestoNegativacao != TipoProtestoNegativacaoEnum.Negativar)
                    return;
                registroDetalhe1.Instrucao1 = "07";
                registroDetalhe1.Instrucao2 = documento.DiasProtesto.ToString("00");
            }
            else
            {
                registroDetalhe1.Instrucao1 = "06";
                registroDetalhe1.Instrucao2 = mensagemDeProtesto.DiasAplicar.ToString("00");
            }
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Ser registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            var mensagemDeJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeJuros == null)
                return;
            // A matching interest message replaces the JurosPorDia value set in detail 1.
            registroDetalhe1.ValorJurosDia = mensagemDeJuros.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Ser registroDetalhe1, DocumentoCobranca documento)
        {
            // Without a guarantor name the field is left untouched.
            if (documento.SacadorAvalista?.Nome == null)
                return;
            // The CPF or CNPJ digits are left-padded to 15, or fifteen zeros are used when absent,
            // followed by the upper-case name: "123.456.789-01" becomes "000012345678901" before
            // the name, assuming NoSimbols removes the punctuation.
            registroDetalhe1.SacadorAvalistaEComplemento = (string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ? 0.ToString().PadLeft(15, '0') : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0')) + documento.SacadorAvalista?.Nome?.ToUpper();
        }

        static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Separators are always included, and null parts add nothing to the result, so "RUA"
            // "FLORES" "10", an empty complement and "CENTRO" give "RUA FLORES, 10 - ,CENTRO".
            var enderecoCompleto = new string[]
            {
                documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                ", ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
                " - ",
                documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper(),
                ",",
                documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()
            };
            string enderecoCompletoConcatenado = string.Concat(enderecoCompleto).Trim();
            enderecoCompletoConcatenado = enderecoCompletoConcatenado.TrimStart();
            return enderecoCompletoConcatenado;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Ser registroDetalhe1, DocumentoCobranca documento)
        {
            var semMulta = 0.ToString();
            var comMulta = "2";

            var tiposDePermitidos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemDeMulta =
                documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && tiposDePermitidos.Contains(x.DestinoEnum));
            if (mensagemDeMulta == null)
                return;
            // The percentage is formatted with two decimals before RemovaSimbolos is applied.
            registroDetalhe1.PercentualMulta = (mensagemDeMulta.Percentual.ToString("N2")).RemovaSimbolos();

            // "2" marks a penalty only when the percentage is above zero; a message with zero
            // percent gives "0".
            registroDetalhe1.CodigoMulta = mensagemDeMulta.Percentual > decimal.Zero ? comMulta : semMulta;
        }

        /// <summary>
        /// The result is "0" + carriage(3) + agency(5) + account(7) + check digit. For example,
        /// carriage 9, agency 1234-5 and account 12345 with digit 6 give "0009012340012345" + "6".
        /// A differing issuer's account is padded to 7 too.
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // The agency keeps only the part before the hyphen before padding, while the account
            // has its symbols removed by NoSimbols.
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var contadg = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            // With a differing issuer, the document's agency replaces the default only when given;
            // a given account also clears the digit, which stays empty unless the account has a
            // hyphen.
            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? (documento.AgenciaCedente.Split('-'))[0].PadLeft(5, '0') : agencia;
                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var contaCedente = documento.ContaCedente.Split('-');
                    contadg = string.Empty;
                    conta = contaCedente[0].PadLeft(7, '0');
                    if (contaCedente.Length > 1)
                    {
                        contadg = contaCedente[1];
                    }
                }
            }

            var identificacaoParaBanco = $"0{carteira}{agencia}{conta}{contadg}";

            return identificacaoParaBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailer = ObterTrailer();
            listaDeRegistros.Add(trailer);
        }

        BancoBradescoCob400TrailerSer ObterTrailer()
        {
            // Built last, the trailer takes a number equal to the count of all records in the
            // file.
            var trailler = new BancoBradescoCob400TrailerSer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>(),
            };
            return trailler;
        }

        BancoBradescoCob400HeaderSer ObterRegistroHeaderArquivo()
        {
            // Built first, the header gets sequence 1. DateTime.Today makes the generation date
            // the day the file is built.
            var registroHeader = new BancoBradescoCob400HeaderSer
            {
                Banco = "237",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
            };
            return registroHeader;
        }

        int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment: the first call returns 1, and each call moves the shared counter on
            // by one.
            return ++SequencialRegistroArquivo;
        }

        string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // The code is returned as a string and converted to int where detail 1 is filled; CNPJ
            // gives "2", CPF gives "1", and any other value gives "0".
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
