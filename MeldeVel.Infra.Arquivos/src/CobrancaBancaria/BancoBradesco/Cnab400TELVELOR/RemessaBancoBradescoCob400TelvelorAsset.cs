/*
 * Builds the records of a fixed-width billing remittance file for the base generator, which writes
 * them through a FileHelpers multi-record engine. The list is built in file order: one header,
 * then for each charge document a first detail record and, when needed, a second detail record,
 * then one trailer. Every record gets its sequence number from one counter on the instance at the
 * moment it is created, so the order of the build steps sets the numbering. Detail fields come
 * from the document's messages, filtered to those meant for the remittance, and from the account
 * data held in ContaCorrenteCobranca.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400TELVELOR.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400TELVELOR
{
    public class RemessaBancoBradescoCob400TelvelorAsset : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Holds the last sequence number handed out. Nothing in this class resets it, so a second
        /// list built on the same instance continues from the previous count.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400TelvelorAsset()
        {
            LayoutBancario = new BancoBradescoCob400LayoutTelvelorAsset();
        }

        /// <summary>
        /// Registers the five record classes the engine may write. Every object returned by
        /// CrieListaDeRegistros must be one of these types, including the NF-e variant of the first
        /// detail.
        /// </summary>
        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new FileHelpers.MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderTelvelorAsset),
                typeof(BancoBradescoCob400Detalhe1TelvelorAsset),
                typeof(BancoBradescoCob400Detalhe1444TelvelorAsset),
                typeof(BancoBradescoCob400Detalhe2TelvelorAsset),
                typeof(BancoBradescoCob400TrailerTelvelorAsset));

        /// <summary>
        /// The three steps must run in this order: each one takes sequence numbers as it creates
        /// records, so the header gets 1 and the trailer gets the last number.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            BancoBradescoCob400HeaderTelvelorAsset headArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Example: for two documents where only the first needs a second detail, the numbers
            // are header 1, detail 2, second detail 3, detail 4, trailer 5.
            foreach (DocumentoCobranca documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                BancoBradescoCob400Detalhe1TelvelorAsset registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                BancoBradescoCob400Detalhe2TelvelorAsset registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        /// <summary>
        /// Returns null when there is nothing to send beyond the first detail, and the caller then
        /// adds no record.
        /// </summary>
        private BancoBradescoCob400Detalhe2TelvelorAsset ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            List<TipoMensagemEnum> tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto };
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // The first discount is written into the first detail by PreencherDesconto1, so
            // Skip(1) keeps only the second and later ones for this record.
            List<IMensagem> descontos = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
            // Fine, interest and protest messages go first in the message slots. They do not on
            // their own cause this record to be created.
            List<IMensagem> mensagensQueSeraoImpressas = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x => x.Ordem).ToList();
            List<IMensagem> outrasMensagens = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x => x.Ordem).ToList();
            string chaveNfe = ObterChaveNfeSeNecessario(documento);
            bool gerarRegistroNotaFiscalNaRemessa = documento.GerarRegistroNotaFiscalNaRemessa && !string.IsNullOrEmpty(chaveNfe);

            // The sequence number is taken only after this check, so a document without a second
            // detail leaves no gap in the numbering.
            if (!descontos.Any() && !outrasMensagens.Any() && !gerarRegistroNotaFiscalNaRemessa)
                return null;

            BancoBradescoCob400Detalhe2TelvelorAsset registroDetalhe2 = new BancoBradescoCob400Detalhe2TelvelorAsset { SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString() };

            IMensagem desconto2 = descontos.FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += desconto2.Valor;
            }

            // descontos already starts at the second discount overall, so skipping one more gives
            // the third discount.
            IMensagem desconto3 = descontos.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto3.Valor;
            }

            if (documento.BancoEmiteBoleto)
            {
                PreencherOutrasMensagensComDemonstrativo(documento, ref outrasMensagens);
            }

            List<IMensagem> todasAsMensagens = new List<IMensagem>();
            todasAsMensagens.AddRange(mensagensQueSeraoImpressas);
            todasAsMensagens.AddRange(outrasMensagens);

            // Only four slots exist. Indexes 0 to 3 fill Mensagem1 to Mensagem4 by reflection, and
            // later messages are dropped. For example, six messages fill slots 1 to 4 and discard
            // the last two. If a field name is not found, GetField returns null and the slot is
            // skipped.
            for (int i = 0; i < todasAsMensagens.Count; i++)
            {
                if (i > 3)
                {
                    continue;
                }

                string propriedade = $"Mensagem{i + 1}";
                FieldInfo setMensagem = registroDetalhe2.GetType().GetField(propriedade);
                setMensagem?.SetValue(registroDetalhe2, todasAsMensagens[i].Descricao.ToUpper().RemoverTagHtml());
            }

            registroDetalhe2.NossoNumero = ObterNossoNumero(documento);
            // Only the part before the first '-' is kept. For example, the branch "1234-5" becomes
            // "1234".
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;


            // When the invoice key is to be sent and exists, it overwrites slot 3 whether or not
            // a message was placed there.
            if (gerarRegistroNotaFiscalNaRemessa)
                registroDetalhe2.Mensagem3 = chaveNfe;

            // This runs last so that a document's own branch and account override the file account
            // values set above.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        /// <summary>
        /// Takes the list by ref because the filter below replaces it with a new list. First it
        /// drops messages that contain the upper-case phrase. Contains is case-sensitive here, so
        /// the same phrase in other casing stays.
        /// </summary>
        private static void PreencherOutrasMensagensComDemonstrativo(DocumentoCobranca documento, ref List<IMensagem> outrasMensagens)
        {
            outrasMensagens = outrasMensagens.Where(x => !x.Descricao.Contains("Numero(s) da(s) Nota(s) e Parcela".ToUpper())).ToList();
            if (string.IsNullOrEmpty(documento.Demonstrativo))
                return;

            // Line breaks become '#' before splitting, so a '#' already in the text also splits.
            // For example, "\nLINE A\nLINE B" gives "", "LINE A" and "LINE B", and the empty first
            // part moves the choice to "LINE A".
            string[] demonstrativosSeparados = documento.Demonstrativo.Replace("\n", "#").RemoverTagHtml().ToUpper().Split('#');

            string descricaoDemonstrativo = string.Empty;
            if (demonstrativosSeparados.Length > Zero)
            {
                descricaoDemonstrativo = demonstrativosSeparados[0];
            }

            if (string.IsNullOrEmpty(descricaoDemonstrativo))
            {
                if (demonstrativosSeparados.Length > 1)
                {
                    descricaoDemonstrativo = demonstrativosSeparados[1];
                }
            }

            if (string.IsNullOrEmpty(descricaoDemonstrativo))
                return;

            // The demonstrative line is inserted at position 0, so it takes the first slot after
            // the fine, interest and protest messages.
            outrasMensagens.Insert(0, new Mensagem { Descricao = descricaoDemonstrativo });
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2TelvelorAsset registroDetalhe2)
        {
            // Applies only when the document carries its own branch. If it has a branch but no
            // account, only the branch is replaced.
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            string[] cc = documento.ContaCedente.Split('-');

            registroDetalhe2.ContaCorrente = cc[0];

            // Without a '-' in the document account, the digit keeps the file account's digit set
            // earlier.
            if (cc.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = cc[1];
            }
        }

        private BancoBradescoCob400Detalhe1TelvelorAsset ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Documents flagged for invoice data use the subclass that carries the NF-e key. The
            // key can be empty when the document has no notes.
            BancoBradescoCob400Detalhe1TelvelorAsset registroDetalhe1 = documento.GerarRegistroNotaFiscalNaRemessa
                ? new BancoBradescoCob400Detalhe1444TelvelorAsset { ChaveNfe = ObterChaveNfeSeNecessario(documento) }
                : new BancoBradescoCob400Detalhe1TelvelorAsset();

            registroDetalhe1.IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento);
            registroDetalhe1.Aceite = documento.Aceito;
            registroDetalhe1.EmitenteBoleto = documento.BancoEmiteBoleto ? "1" : "2";
            registroDetalhe1.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;
            registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;
            registroDetalhe1.SeuNumero = documento.NumeroControle;
            registroDetalhe1.NossoNumero = ObterNossoNumero(documento);
            registroDetalhe1.DataEmissao = documento.DataDocumento;
            registroDetalhe1.DataVencimento = documento.DataVencimento;
            registroDetalhe1.NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " ");
            registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;
            registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
            registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            registroDetalhe1.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
            registroDetalhe1.Endereco = ObterEnderecoCompletoSacado(documento);
            registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            // This sets a default limit date equal to the due date. PreencherDesconto1 replaces it
            // when a discount message exists.
            registroDetalhe1.DataLimiteDesconto = documento.ValorDesconto > Zero ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            registroDetalhe1.Especie = documento.TipoDocumento;
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
            registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;

            // These run after the plain assignments so they can override them. The discount date
            // and value, the daily interest and the two instruction codes are all replaced here
            // when the matching message or setting is present.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);
            return registroDetalhe1;
        }

        /// <summary>
        /// Retorna a chave da primeira NF-e do documento ou vazio
        /// </summary>
        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
        }

        /// <summary>
        /// Quando o banco emite o boleto ou gera o nosso número, na inclusão envia-se para a remessa somente zero.
        /// O nosso número será gerado após o registro do título no banco.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Any other action code, or a document whose number comes from the issuer, sends the
            // document's own number.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01"
               ? 0.ToString()
               : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1TelvelorAsset registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            IMensagem desconto1 = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (desconto1 == null)
                return;

            // The per-day amount is set only when the account allows it and the message's
            // instruction code is the per-calendar-day type. The limit date and value below are
            // set in either case.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && desconto1.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                // "N2" formats with two decimals using the current culture's separators, and the
                // result then goes through RemovaSimbolos.
                registroDetalhe1.DescontoBonificadoDia = desconto1.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = desconto1.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto1.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1TelvelorAsset registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            IMensagem protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            // With no protest message and no negativation, the instructions set from
            // CodigoInstrucao1 and 2 stay unchanged.
            if (protesto == null)
            {
                if (documento.ProtestoNegativacao != TipoProtestoNegativacaoEnum.Negativar)
                    return;

                registroDetalhe1.Instrucao1 = "07";
                // The "00" format pads to at least two digits: 5 becomes "05", and 120 stays
                // "120".
                registroDetalhe1.Instrucao2 = documento.DiasProtesto.ToString("00");
            }
            else
            {
                registroDetalhe1.Instrucao1 = "06";
                registroDetalhe1.Instrucao2 = protesto.DiasAplicar.ToString("00");
            }
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1TelvelorAsset registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            IMensagem juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (juros == null)
                return;

            registroDetalhe1.ValorJurosDia = juros.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1TelvelorAsset registroDetalhe1, DocumentoCobranca documento)
        {
            if (documento.SacadorAvalista?.Nome == null)
                return;

            // The document number is left-padded with zeros to 15 characters, or set to 15 zeros
            // when it is empty, and the upper-case name is appended. For example, "123" and "NOME"
            // give "000000000000123NOME".
            string sacadorAvalista = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
                ? 0.ToString().PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');
            sacadorAvalista += documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = sacadorAvalista;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // The parts are joined with spaces and a " - " before the complement. Missing parts
            // leave only their separators, so "Rua", "A", "10" and no complement give "RUA A 10 -"
            // after trimming.
            string endereco = $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} " +
                            $"{documento.Sacado?.Endereco?.NoAccents().ToUpper()} " +
                            $"{documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()} - " +
                            $"{documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()}";

            return endereco.Trim().TrimStart();
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1TelvelorAsset registroDetalhe1, DocumentoCobranca documento)
        {
            string semMulta = 0.ToString();
            string comMulta = "2";
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            IMensagem dadosMulta = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

            if (dadosMulta == null)
                return;

            registroDetalhe1.PercentualMulta = dadosMulta.Percentual;
            // The code is "2" for a positive percentage and "0" otherwise. Without a fine message,
            // neither field is touched.
            registroDetalhe1.CodigoMulta = dadosMulta.Percentual > Zero ? comMulta : semMulta;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // The result is "0" + portfolio (3 digits) + branch (5) + account (7) + digit. For
            // example, branch "1234-5", portfolio "9", account "12345" and digit "6" give
            // "0009012340012346".
            string agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');
            string carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            string contaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            string digito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();


            if (documento.CendenteDifBoleto)
            {
                // A document account, padded to 7, replaces the file account, and its digit
                // becomes empty if it has no "-".
                agencia = string.IsNullOrEmpty(documento.AgenciaCedente) ? agencia : documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0');
                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    string[] cc = documento.ContaCedente.Split('-');
                    digito = string.Empty;
                    contaCorrente = cc[0].PadLeft(7, '0');
                    if (cc.Length > 1)
                    {
                        digito = cc[1];
                    }
                }
            }

            string identificacaoDaEmpresaNoBanco = "0" + carteira + agencia + contaCorrente + digito;
            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            BancoBradescoCob400TrailerTelvelorAsset trailer = ObterTrailer();
            listaDeRegistros.Add(trailer);
        }

        private BancoBradescoCob400TrailerTelvelorAsset ObterTrailer()
        {
            BancoBradescoCob400TrailerTelvelorAsset trailer = new BancoBradescoCob400TrailerTelvelorAsset
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailer;
        }

        /// <summary>
        /// Built first, so on a new instance it takes sequence number 1. DataGeracao is the local
        /// date when the list is built.
        /// </summary>
        private BancoBradescoCob400HeaderTelvelorAsset ObterRegistroHeaderArquivo() =>
            new BancoBradescoCob400HeaderTelvelorAsset
            {
                Banco = "237",
                Operacao = MeldeVel.Infra.Arquivos.Arquivos.EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

        /// <summary>
        /// Pre-increments, so the first call returns 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2"; //Cnpj
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1"; //Cpf
                default:
                    // Any other value maps to "0", which the caller converts to an int.
                    return "0";
            }
        }
    }
}
