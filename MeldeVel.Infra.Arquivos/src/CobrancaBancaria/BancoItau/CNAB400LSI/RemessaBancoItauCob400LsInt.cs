/*
 * Builds a bank collection remittance file in the 400-column layout as an ordered list of
 * fixed-width record objects, which a FileHelpers multi-record engine writes out. The list holds
 * one header, then for each collection document a main detail record that may be followed by a
 * fine record and an email/guarantor record, then one trailer. Each record takes its sequence
 * number from a counter shared by the instance at the moment it is built, so build order is
 * numbering order. Detail fields come from the account, the document and its messages addressed to
 * the remittance. Several helpers then run in a fixed order, and later ones can overwrite fields
 * that earlier ones set.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI
{
    public class RemessaBancoItauCob400LsInt : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Running record number shared by every record builder; the header of a first build gets
        /// 1. Nothing in this class resets it, so building the list twice on one instance continues
        /// from the last number.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Fixed value written as the header CodigoCadastro.
        /// </summary>
        private const string ContaDaEmpresa = "283";
        private const string IdentificadorDuplicata = ".";
        /// <summary>
        /// Remittance action code for a title entry. It fills the header service code, gates the
        /// optional fine and email records, and decides which nosso número is sent.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";

        public RemessaBancoItauCob400LsInt()
        {
            LayoutBancario = new BancoItauCob400LayoutLsInt();
        }

        /// <summary>
        /// Declares every record type that may appear in the list from CrieListaDeRegistros, so
        /// each object added there must be one of these five types.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(
                                     typeof(BancoItauCob400HeaderLsInt),
                                     typeof(BancoItauCob400Detalhe1LsInt),
                                     typeof(BancoItauCob400Detalhe2LsInt),
                                     typeof(BancoItauCob400Detalhe5LsInt),
                                     typeof(BancoItauCob400TrailerLsInt)
                                    );

        protected override IEnumerable CrieListaDeRegistros()
        {
            // The three steps give the file order: header, all detail groups, trailer. Numbers are
            // taken as records are built, so calling these in another order would number them out
            // of sequence.
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // For each document the records are built and numbered in a fixed order. Example: two
            // documents where only the first has a fine message and neither has email or guarantor
            // data give header 1, detail1 2, detail2 3, detail1 4, then trailer 5.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2OpcionalMulta(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);

                var registroDetalhe5Email = ObterRegistroDetalhe5OpcionalEmail(documento);
                if (registroDetalhe5Email != null)
                    listaDeRegistros.Add(registroDetalhe5Email);
            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registro = ObterTrailer();
            listaDeRegistros.Add(registro);
        }

        private BancoItauCob400HeaderLsInt ObterRegistroHeaderArquivo()
        {
            // The company name is looked up only on the first document. The custom field name is
            // compared with the account's configured name by upper-casing both. When no such field
            // exists or its value is empty, the cedente name is used with accents removed and
            // upper-cased.
            var documentoCob = ContaCorrenteCobranca.DocumentosCobranca?.FirstOrDefault();
            var campoCliente = documentoCob?.MeusCampos?.FirstOrDefault(x => x.Nome?.ToUpper() == ContaCorrenteCobranca.CampoNomeCedenteRemessa.ToUpper());
            var nomeCedente = string.IsNullOrEmpty(campoCliente?.Valor?.ToString())
                ? ContaCorrenteCobranca.Cedente.Nome?.RemoverAcentos().ToUpper()
                : campoCliente.Valor?.ToString().ToUpper();

            var registro = new BancoItauCob400HeaderLsInt
            {
                CodigoBanco = "341",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                CodigoServico = AcaoRemessaEntradaTitulo,
                CodigoCadastro = ContaDaEmpresa,
                DataGeracao = DateTime.Today,
                NomeEmpresa = nomeCedente,
                NomeBanco = "BANCO ITAU SA",
                NumeroSequencial = ObterSequencialRegistroNoArquivo().ToString(),
                Identificador = IdentificadorDuplicata
            };

            return registro;
        }

        private BancoItauCob400Detalhe1LsInt ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Fills the record from the document and account defaults; the helpers called after it
            // then override some of these fields.
            var registroDetalhe1 = new BancoItauCob400Detalhe1LsInt
            {
                TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricaoEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                CodigoBanco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                DvAgenciaConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                Aceite = documento.Aceito,
                NumeroCarteira = documento.Carteira,
                CodigoCarteira = ContaCorrenteCobranca.Carteira.Tipo,
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                NossoNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDocumento = documento.NumeroDocumento,
                ValorTitulo = documento.ValorDocumento,
                CodigoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                NumeroInscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Logradouro = ObterEnderecoCompletoSacado(documento)?.Trim().EmMaisculo(),
                Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                Cidade = documento.Sacado.Cidade?.NoAccents().NoSimbols().EmMaisculo(),
                Estado = documento.Sacado.Uf.NoAccents().NoSimbols(),
                DescontoAte = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                DataMora = documento.DataVencimento.AddDays(documento.AplicarJurosAposDiaDoVencimento).ToString("ddMMyy"),
                NumeroSequencial = ObterSequencialRegistroNoArquivo().ToString(),
                Juros1Dia = documento.JurosPorDia,
                QtdMoeda = documento.QuantidadeMoeda,
                Abatimento = documento.ValorAbatimento
            };

            // NumeroControle stays as nosso número only when the bank issues the slip or generates
            // the number and the action is title entry. Otherwise the document's own NossoNumero
            // is sent with symbols removed.
            if (!(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) || AcaoRemessaEntradaTitulo != ContaCorrenteCobranca.AcaoRemessa)
            {
                registroDetalhe1.NossoNumero = documento.NossoNumero.NoSimbols();
            }

            if (!string.IsNullOrEmpty(documento.CodigoInstrucao1))
            {
                registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            }

            if (!string.IsNullOrEmpty(documento.CodigoInstrucao2))
            {
                registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;
            }

            // Order matters. Juros runs after the defaults, and a second discount then overrides
            // the juros mora date. The protest/write-off/negativation step may replace Prazo set
            // by PreencherProtestoPadrao. A guarantor name, set last, replaces discount text
            // stored in SacadorAvalista.
            PreencherProtestoPadrao(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherDescontos2E3Avancado(registroDetalhe1, documento); //mensagens sac/avalista(não é um campo obrigatório da lsi)
            PreencherInstrucaoProtestoBaixaNegativacao(documento, registroDetalhe1);
            PreencherSacadorAvalistaSeNecessario(documento, registroDetalhe1);

            return registroDetalhe1;
        }

        private void PreencherSacadorAvalistaSeNecessario(DocumentoCobranca documento, BancoItauCob400Detalhe1LsInt registroDetalhe1)
        {
            // Filled only when the guarantor has a name, which then overwrites any discount text
            // written into the same field by PreencherDescontos2E3Avancado.
            if (!string.IsNullOrEmpty(documento.SacadorAvalista?.Nome))
                registroDetalhe1.SacadorAvalista = documento.SacadorAvalista.Nome?.RemoverAcentos().EmMaisculo();
        }

        private void PreencherProtestoPadrao(BancoItauCob400Detalhe1LsInt registroDetalhe1, DocumentoCobranca documento)
        {
            var mensagemE = new List<DestinoMensagenEnum>
             {
                 DestinoMensagenEnum.BoletoERemessa,
                 DestinoMensagenEnum.Remessa
             };

            // Only messages addressed to the remittance, alone or together with the slip, count,
            // and only the first protest one is used.
            var cobrarEnvioDePagamentoParaProtestoE = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && mensagemE.Contains(x.DestinoEnum));

            // Without a protest message, instruction "10" is set only when the document has no
            // first instruction code, so a code copied earlier is kept.
            if (cobrarEnvioDePagamentoParaProtestoE == null)
            {
                if (!string.IsNullOrEmpty(documento.CodigoInstrucao1))
                    return;

                registroDetalhe1.Instrucao1 = "10";
                return;
            }

            // With a protest message the deadline is always its DiasAplicar. The first instruction
            // becomes "09" only when the document's Instrucao1 property is empty; that property
            // differs from the CodigoInstrucao1 tested above.
            if (!string.IsNullOrEmpty(documento.Instrucao1))
                registroDetalhe1.Prazo = cobrarEnvioDePagamentoParaProtestoE.DiasAplicar.ToString();
            else
            {
                registroDetalhe1.Instrucao1 = "09";
                registroDetalhe1.Prazo = cobrarEnvioDePagamentoParaProtestoE.DiasAplicar.ToString();
            }
        }

        private void PreencherJuros(BancoItauCob400Detalhe1LsInt registroDetalhe1, DocumentoCobranca documento)
        {
            var mensagemE = new List<DestinoMensagenEnum>
             {
                 DestinoMensagenEnum.BoletoERemessa,
                 DestinoMensagenEnum.Remessa
             };

            // The first matching interest message replaces both the mora start date and the daily
            // interest taken from the document.
            var mensagemDeJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && mensagemE.Contains(x.DestinoEnum));
            if (mensagemDeJuros == null) return;
            registroDetalhe1.DataMora = mensagemDeJuros.Data.ToString("ddMMyy");
            registroDetalhe1.Juros1Dia = mensagemDeJuros.Valor;
        }

        private void PreencherDescontos2E3Avancado(BancoItauCob400Detalhe1LsInt registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeMensagem = new List<TipoMensagemEnum>
             {
                 TipoMensagemEnum.Desconto
             };

            var mensagemDestinoE = new List<DestinoMensagenEnum>
             {
                 DestinoMensagenEnum.BoletoERemessa,
                 DestinoMensagenEnum.Remessa
             };

            var descontos = documento.Mensagens.Where(x => tiposDeMensagem.Contains(x.TipoEnum) && mensagemDestinoE.Contains(x.DestinoEnum)).ToList();
            if (descontos.Count() == 0) return;

            // Only discount messages with Codigo above 1 are used, in ascending code order. At
            // most the first two are encoded and any further ones are ignored.
            var todosOsDescontos = descontos.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1).OrderBy(x => x.Codigo).ToList();
            if (!todosOsDescontos.Any()) return;

            var prioridadeDesconto1 = todosOsDescontos.FirstOrDefault();
            // The field text starts with two spaces. Each discount then adds a 6-character ddMMyy
            // date and a 13-digit amount, so one discount gives 21 characters.
            var desconto1 = " ".PadLeft(2);

            if (prioridadeDesconto1?.Codigo > 0d)
            {
                desconto1 += prioridadeDesconto1.Data.ToString("ddMMyy");
                // N2 gives two decimals with group separators. Removing commas and dots leaves the
                // amount in cents, e.g. 50 becomes 0000000005000.
                desconto1 += prioridadeDesconto1.Valor.ToString("N2").Replace(",", "").Replace(".", "").PadLeft(13, '0');
                registroDetalhe1.SacadorAvalista = desconto1;
            }

            // Second discount. When it is absent, the first discount's 21-character text remains
            // and DataMora keeps its earlier value.
            var prioridadeDesconto2 = todosOsDescontos.Skip(1).FirstOrDefault();

            if (prioridadeDesconto2?.Codigo > 0d)
            {
                desconto1 += prioridadeDesconto2.Data.ToString("ddMMyy");
                desconto1 += prioridadeDesconto2.Valor.ToString("N2").Replace(",", "").Replace(".", "").PadLeft(13, '0');
                registroDetalhe1.SacadorAvalista = desconto1;
                // The combined string is two spaces plus two 19-character blocks (6-char date,
                // 13-digit amount), 40 characters for columns 352-391, so index 34 is the tail that
                // goes to the mora date columns; with 1234.56 the amount block reads 0000000123456.
                registroDetalhe1.DataMora = desconto1.Substring(34, 6);
            }
        }

        private static void PreencherInstrucaoProtestoBaixaNegativacao(DocumentoCobranca documento, BancoItauCob400Detalhe1LsInt registroDetalhe1)
        {
            // The three rules below each set Prazo and run in order, so the last one that applies
            // wins. E.g. codes "09" and "02" with DiasProtesto 5, DiasParaBaixaDevolucao 30 and
            // MensagemDeProtesto false end with Prazo "30".
            var instrucoesProtesto = new List<string> { "09", "10" };
            // Protest days are used only when the document is not flagged for a protest message
            // and one of its two instruction codes is a protest code. Null codes are compared as
            // empty strings.
            if (!documento.MensagemDeProtesto &&
                documento.DiasProtesto > 0
                && (instrucoesProtesto.Contains(documento.CodigoInstrucao1 ?? "") || instrucoesProtesto.Contains(documento.CodigoInstrucao2 ?? "")))
                registroDetalhe1.Prazo = documento.DiasProtesto.ToString();

            var instrucoesBaixa = new List<string> { "02", "03" };
            if (documento.DiasParaBaixaDevolucao > 0 && (instrucoesBaixa.Contains(documento.CodigoInstrucao1 ?? "") || instrucoesBaixa.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.Prazo = documento.DiasParaBaixaDevolucao.ToString();
            }

            var instrucoesNegativacao = new List<string> { "66" };
            // An explicit negativation code "66" takes precedence; the Negativar setting is
            // consulted only when neither code is "66".
            if (documento.DiasProtesto > 0 &&
                (instrucoesNegativacao.Contains(documento.CodigoInstrucao1 ?? "") || instrucoesNegativacao.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.Prazo = documento.DiasProtesto.ToString();
            }
            else
            if (documento.ProtestoNegativacao == TipoProtestoNegativacaoEnum.Negativar && documento.DiasProtesto > 0)
            {
                // "66" is written into the first empty instruction slot of the document itself,
                // not into the record, whose instruction fields were copied earlier. When both
                // slots are filled, Prazo is left as it was.
                if (string.IsNullOrEmpty(documento.CodigoInstrucao1))
                {
                    documento.CodigoInstrucao1 = "66";
                    registroDetalhe1.Prazo = documento.DiasProtesto.ToString();
                }
                else if (string.IsNullOrEmpty(documento.CodigoInstrucao2))
                {
                    documento.CodigoInstrucao2 = "66";
                    registroDetalhe1.Prazo = documento.DiasProtesto.ToString();
                }
            }
        }

        private BancoItauCob400Detalhe2LsInt ObterRegistroDetalhe2OpcionalMulta(DocumentoCobranca documento)
        {
            // Fine records are produced only for title-entry remittances.
            if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo)
                return null;

            var tiposDeMensagem = new List<TipoMensagemEnum>
             {
                 TipoMensagemEnum.Multa
             };

            var mensagemE = new List<DestinoMensagenEnum>
             {
                 DestinoMensagenEnum.BoletoERemessa,
                 DestinoMensagenEnum.Remessa
             };

            var mensagens = documento.Mensagens.Where(x => tiposDeMensagem.Contains(x.TipoEnum) && mensagemE.Contains(x.DestinoEnum)).ToList();
            if (mensagens.Count() == 0) return null;

            var mensagem = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);
            // A fine with zero Valor is skipped, even when the percentage would be the value sent.
            if (mensagem == null || mensagem.Valor == 0) return null;

            // When the instruction code equals the integer of TipoMultaEnum.Percentual as text,
            // the percentage is sent; any other code sends the fixed amount.
            var valor = mensagem.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString() ? mensagem.Percentual : mensagem.Valor;
            // The sequence number is taken only after the early returns, so a skipped fine record
            // leaves no gap in the numbering.
            var registroDetalhe2 = new BancoItauCob400Detalhe2LsInt
            {
                CodigoMulta = mensagem.CodigoInstrucao,
                DataMulta = mensagem.Data,
                ValorMulta = valor,
                NumeroSequencial = ObterSequencialRegistroNoArquivo().ToString()
            };

            return registroDetalhe2;
        }

        private BancoItauCob400Detalhe5LsInt ObterRegistroDetalhe5OpcionalEmail(DocumentoCobranca documento)
        {
            if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo)
                return null;

            // The record is dropped only when the email case fails and the guarantor has no
            // CNPJ/CPF. A guarantor alone still yields the record, possibly with an empty email
            // address.
            if (!documento.BancoEnviaBoletoPorEmail || string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
                if (string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf))
                    return null;

            var registroDetalhe5Email = new BancoItauCob400Detalhe5LsInt
            {
                EnderecoDeEmail = documento.Sacado.EnderecoDeEmail,
                NumeroSequencial = ObterSequencialRegistroNoArquivo().ToString()
            };

            if (!string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf))
                registroDetalhe5Email.CodigoInscricao = ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);

            // With no guarantor the whole null-conditional chain yields null instead of throwing,
            // so the number stays empty.
            registroDetalhe5Email.NumeroInscricao = documento.SacadorAvalista?.CnpjCpf.NoSimbols();
            registroDetalhe5Email.Logradouro = ObterEnderecoCompletoSacadorAvalista(documento)?.Trim().EmMaisculo();
            registroDetalhe5Email.Bairro = documento.SacadorAvalista?.BairroDoFavorecido?.NoSimbols().EmMaisculo();
            registroDetalhe5Email.Cidade = documento.SacadorAvalista?.Cidade?.NoSimbols().EmMaisculo();
            registroDetalhe5Email.Estado = documento.SacadorAvalista?.Uf?.EmMaisculo();
            registroDetalhe5Email.Cep = documento.SacadorAvalista?.Cep?.NoSimbols();

            return registroDetalhe5Email;
        }

        private BancoItauCob400TrailerLsInt ObterTrailer()
        {
            // Takes the last sequence number, so on a first build its value equals the number of
            // records in the file.
            var trailler = new BancoItauCob400TrailerLsInt
            {
                NumeroSequencial = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailler;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Builds "type street, number - complement"; missing parts leave their separators.
            // E.g. "RUA", "FLORES", "10" with no complement gives "RUA FLORES, 10 -".
            string endereco = $"{documento.Sacado.TipoDeEndereco?.NoAccents()} {documento.Sacado?.Endereco?.NoAccents()}, {documento.Sacado?.NumeroDoEndereco?.NoAccents()} - {documento.Sacado?.ComplementoDoEndereco?.NoAccents()}".Trim().TrimStart();

            return endereco;
        }

        private static string ObterEnderecoCompletoSacadorAvalista(DocumentoCobranca documento)
        {
            // Unlike the payer address, a blank guarantor street returns an empty string instead
            // of bare separators.
            if (string.IsNullOrEmpty(documento.SacadorAvalista?.Endereco?.Trim()))
                return string.Empty;

            string endereco = $"{documento.SacadorAvalista.TipoDeEndereco?.NoAccents()} {documento.SacadorAvalista.Endereco?.NoAccents()}, {documento.SacadorAvalista.NumeroDoEndereco?.NoAccents()} - {documento.SacadorAvalista.ComplementoDoEndereco?.NoAccents()}".Trim().TrimStart();

            return endereco;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ maps to "2", CPF to "1", and Nenhum or any other value to "0".
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                case EnumTipoDeInscricaoGenerico.Nenhum:
                default:
                    return "0";
            }
        }

        /// <summary>
        /// The pre-increment means the first call on a fresh instance returns 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
            => ++SequencialRegistroArquivo;
    }
}
