/*
 * Builds a fixed-width collection remittance file as FileHelpers record objects in write order:
 * one header, then for each billing document a detail 1 record and, when it has extra discounts or
 * messages, a detail 2 record, then one trailer. Every builder draws its sequence number from the
 * shared SequencialRegistroArquivo counter, so the order in which records are built sets their
 * numbers. Data comes from ContaCorrenteCobranca, with some account fields replaced by the
 * document's own cedente. After the file is written, CorrigirArquivosQuandoNecessario rewrites it,
 * cutting '1' lines whose trailing key area is blank down to 400 characters.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400QUA.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400QUA
{
    public class RemessaBancoBradescoCob400Zenveren : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Name of a custom field on the first document. Its value, matched without regard to case,
        /// replaces the company name in the header.
        /// </summary>
        private const string CampoCedenteRemessa = "CedenteRemessa";

        /// <summary>
        /// Running record number shared by header, details and trailer. Each
        /// ObterSequencialRegistroNoArquivo call pre-increments it, so the first record built gets
        /// 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        public RemessaBancoBradescoCob400Zenveren()
        {
            LayoutBancario = new BancoBradescoCob400LayoutZenveren();
        }
        /// <summary>
        /// The engine is given all four record classes so one list mixing header, details and
        /// trailer objects can be written in a single pass.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(BancoBradescoCob400HeaderZenveren),
                                           typeof(BancoBradescoCob400Detalhe1Zenveren),
                                           typeof(BancoBradescoCob400Detalhe2Zenveren),
                                           typeof(BancoBradescoCob400TrailerZenveren));
        }
        /// <summary>
        /// The call order fixes the numbering. Example: document A has a detail 2 and document B
        /// does not, giving header 1, A detail 1 = 2, A detail 2 = 3, B detail 1 = 4, trailer 5.
        /// The trailer's number therefore equals the total line count.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// Lines not starting with '1' are copied unchanged. A '1' line keeps its full length when
        /// characters 400 to 443 (zero-based) hold anything but spaces; otherwise it is cut to its
        /// first 400 characters. A '1' line must be at least 444 characters long, or Substring
        /// throws.
        /// </summary>
        public override void CorrigirArquivosQuandoNecessario(string caminhoENomeDoArquivo)
        {
            var linhas = System.IO.File.ReadAllLines(caminhoENomeDoArquivo);

            var novasLinhas = new List<string>();

            foreach (var linha in linhas)
            {
                if (linha[0] != '1')
                {
                    novasLinhas.Add(linha);
                    continue;
                }

                var chave = linha.Substring(400, 44).Trim();

                if (string.IsNullOrEmpty(chave))
                {
                    var novaLinha = linha.Substring(0, 400);

                    novasLinhas.Add(novaLinha);

                    continue;
                }

                novasLinhas.Add(linha);
            }

            // The original file is overwritten in place, each line ended with the platform
            // newline.
            System.IO.File.WriteAllLines(caminhoENomeDoArquivo, novasLinhas);
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Detail 2 is added straight after its own detail 1. Detail 1 is built first, so it
            // takes the lower sequence number.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);

                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);

                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        /// <summary>
        /// Detail 1 already takes the first remittance discount through PreencherDesconto1, so
        /// Skip(1) leaves the second and later ones here. Example: with three discount messages,
        /// the second fills Desconto2 and the third fills Desconto3; a fourth is ignored.
        /// </summary>
        private BancoBradescoCob400Detalhe2Zenveren ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };

            // Only messages meant for the remittance (alone or with the boleto) count, so
            // boleto-only messages never reach this record.
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagensDescontos2eMais = documento.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto
                    && destinoMensagenm.Contains(x.DestinoEnum))
                .Skip(1).ToList();

            var outrasMensagens = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum)
                    && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // Detail 2 is built only when there is a second discount or a fine, interest, protest
            // or other message. Returning null before the sequence call keeps record numbers
            // contiguous when the record is left out.
            if (!mensagensDescontos2eMais.Any() && !outrasMensagens.Any()) return null;

            var registro = new BancoBradescoCob400Detalhe2Zenveren
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var mensagemDesconto2 = mensagensDescontos2eMais.FirstOrDefault();

            if (mensagemDesconto2 != null)
            {
                registro.DataDesconto2 = mensagemDesconto2.Data.ToString("ddMMyy");
                registro.ValorDesconto2 += mensagemDesconto2.Valor;
            }

            var mensagemDesconto3 = mensagensDescontos2eMais.Skip(1).FirstOrDefault();

            if (mensagemDesconto3 != null)
            {
                registro.DataDesconto3 = mensagemDesconto3.Data.ToString("ddMMyy");
                registro.ValorDesconto3 = mensagemDesconto3.Valor;
            }

            // Each message type fills at most one line, using the first match: fine goes to
            // Mensagem1, interest to Mensagem2, protest to Mensagem3. The text has accents
            // removed, is uppercased and has HTML tags stripped.
            var mensagemMulta = outrasMensagens.FirstOrDefault(x =>
                  x.TipoEnum == TipoMensagemEnum.Multa
                  && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemMulta != null)
            {
                registro.Mensagem1 = mensagemMulta.Descricao.NoAccents().ToUpper().RemoverTagHtml();
            }

            var mensagemJuros = outrasMensagens.FirstOrDefault(x =>
                  x.TipoEnum == TipoMensagemEnum.Juros
                  && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemJuros != null)
            {
                registro.Mensagem2 = mensagemJuros.Descricao.NoAccents().ToUpper().RemoverTagHtml();
            }

            var mensagemProtesto = outrasMensagens.FirstOrDefault(x =>
                   x.TipoEnum == TipoMensagemEnum.Protesto
                   && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemProtesto != null)
            {
                registro.Mensagem3 = mensagemProtesto.Descricao.NoAccents().ToUpper().RemoverTagHtml();
            }

            // An 'other' message for the remittance fills Mensagem4.
            var mensagemOutras = outrasMensagens.FirstOrDefault(x =>
                  x.TipoEnum == TipoMensagemEnum.Outras
                  && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemOutras != null)
            {
                registro.Mensagem4 = mensagemOutras.Descricao.NoAccents().ToUpper().RemoverTagHtml();
            }

            // Agency and account keep only the text before the first '-', e.g. "1234-5" becomes
            // "1234". The helper below may then replace them with the document's own cedente data.
            registro.NossoNumero = documento.NossoNumero.NoSimbols();

            registro.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];

            registro.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;

            registro.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];

            registro.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registro);

            return registro;
        }

        /// <summary>
        /// Nothing changes unless the document's cedente differs and has an agency. The account is
        /// replaced only when non-blank, and the digit only when the account has a '-'. Example:
        /// "0012345-6" gives account "0012345" and digit "6", while "0012345" keeps the digit from
        /// ContaCorrenteCobranca.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2Zenveren registroDetalhe2)
        {
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente)) return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim())) return;

            var contaSplit = documento.ContaCedente.Split('-');

            registroDetalhe2.ContaCorrente = contaSplit[0];

            if (contaSplit.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = contaSplit[1];
            }
        }

        /// <summary>
        /// The initializer sets defaults from the document, and the Preencher steps then override
        /// some of them. A remittance discount replaces DataLimiteDesconto and ValorDesconto, an
        /// interest message replaces ValorJurosDia, and a protest message replaces both instruction
        /// codes.
        /// </summary>
        private BancoBradescoCob400Detalhe1Zenveren ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Zenveren
            {
                IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento),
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
                ValorAbatimento = documento.ValorAbatimento
            };

            PreencherDesconto1(registroDetalhe1, documento);

            PreencherMulta(registroDetalhe1, documento);

            PreencherJuros(registroDetalhe1, documento);

            PreencherProtesto(registroDetalhe1, documento);

            PreencherSacadorAvalista(registroDetalhe1, documento);

            PreencherChaveNfeSeNecessaio(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        /// <summary>
        /// Only the first invoice is checked. When it has no key, or there is no invoice, ChaveNfe
        /// is left unset.
        /// </summary>
        private void PreencherChaveNfeSeNecessaio(BancoBradescoCob400Detalhe1Zenveren registroDetalhe1, DocumentoCobranca documento)
        {
            var notaFiscal = documento.NotasFiscais.FirstOrDefault();
            if (notaFiscal != null && !string.IsNullOrEmpty(notaFiscal.Chave))
                registroDetalhe1.ChaveNfe = notaFiscal.Chave;
        }

        /// <summary>
        /// "0" is sent only when the bank emits the boleto or generates the number and the action
        /// is "01". Example: BancoGeraNossoNumero true with action "02" still sends the document's
        /// own number, with symbols removed.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            if (!(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero)
                || ContaCorrenteCobranca.AcaoRemessa != "01")
                return documento.NossoNumero.NoSimbols();

            return 0.ToString();
        }

        /// <summary>
        /// Uses the first remittance discount message. DescontoBonificadoDia is filled only when
        /// the account allows per-day discounts and the message code equals
        /// DescontoValorPorDiaCorrido, as the value formatted with two decimals and passed through
        /// RemovaSimbolos. The date and value are always overwritten.
        /// </summary>
        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Zenveren registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagem = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (mensagem == null) return;

            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && mensagem.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = mensagem.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = mensagem.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagem.Valor;
        }
        private void PreencherProtesto(BancoBradescoCob400Detalhe1Zenveren registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagem = documento.Mensagens.FirstOrDefault(x =>
                   x.TipoEnum == TipoMensagemEnum.Protesto
                   && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null) return;

            // A protest message forces instruction 1 to "06" and puts the day count, padded to two
            // digits, in instruction 2 (5 becomes "05"). This replaces the document's own
            // instruction codes.
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagem.DiasAplicar.ToString("00");
        }
        private void PreencherJuros(BancoBradescoCob400Detalhe1Zenveren registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagem = documento.Mensagens.FirstOrDefault(x =>
                   x.TipoEnum == TipoMensagemEnum.Juros
                   && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null) return;

            // The interest message's value replaces the document's JurosPorDia set in the
            // initializer.
            registroDetalhe1.ValorJurosDia = mensagem.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Zenveren registroDetalhe1, DocumentoCobranca documento)
        {
            // Skipped unless a name is present. The CPF/CNPJ, with symbols removed, is left-padded
            // to 15 zeros, or is 15 zeros when blank, and the accentless uppercase name follows
            // with no separator. Example: "12345678901" and "NOME" give "000012345678901NOME".
            if (documento.SacadorAvalista?.Nome == null) return;

            var numeroCpfCnpjSacadoAvalista = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ? 0.ToString().PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

            var sequencialSacadorAvalistaComplementoNoArquivo = numeroCpfCnpjSacadoAvalista + documento.SacadorAvalista?.Nome?.NoAccents()?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = sequencialSacadorAvalistaComplementoNoArquivo;
        }

        /// <summary>
        /// string.Concat treats null parts as empty, but the separators stay. Example: "RUA", "A",
        /// "10", no complement, "CENTRO" gives "RUA A, 10 - ,CENTRO". Trim then removes spaces at
        /// both ends.
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var sacadoEndereco = new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado.Endereco?.NoAccents().ToUpper(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents().ToUpper(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents().ToUpper(),
                ",",
                documento.Sacado.BairroDoFavorecido?.NoAccents().ToUpper()
            };

            var sacadoEnderecoCompleto = string.Concat(sacadoEndereco).Trim();

            sacadoEnderecoCompleto = sacadoEnderecoCompleto.TrimStart(Array.Empty<char>());

            return sacadoEnderecoCompleto;
        }

        /// <summary>
        /// The percentage is copied as given. The code is "2" when it is above zero and "0"
        /// otherwise, so a zero-percent fine message still sets the fields.
        /// </summary>
        private void PreencherMulta(BancoBradescoCob400Detalhe1Zenveren registroDetalhe1, DocumentoCobranca documento)
        {
            string semMulta = 0.ToString();
            string multaAtraso2 = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagem = documento.Mensagens.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Multa
                    && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null) return;

            registroDetalhe1.PercentualMulta = mensagem.Percentual;
            registroDetalhe1.CodigoMulta = mensagem.Percentual > decimal.Zero ? multaAtraso2 : semMulta;
        }
        /// <summary>
        /// Joins "0", carteira padded to 3, agency padded to 5, account padded to 7 and the digit.
        /// Example: carteira "9", agency "1234-5", account "12345", digit "6" gives
        /// "00090123400123456". When a document account has no '-', the digit becomes empty and the
        /// result is one character shorter.
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agenciaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];

            agenciaCedente = agenciaCedente.PadLeft(5, '0');

            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            var contaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');

            var contaCedenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                // The bill's agency is used only when it is given, padded to 5 digits. Its account
                // replaces the account number (padded to 7) and digit, without symbol removal,
                // unlike the account from ContaCorrenteCobranca.
                agenciaCedente = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agenciaCedente;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var contaCedenteComDigito = documento.ContaCedente.Split('-');

                    contaCedenteDigito = string.Empty;

                    contaCedente = contaCedenteComDigito[0].PadLeft(7, '0');

                    if (contaCedenteComDigito.Length > 1)
                    {
                        contaCedenteDigito = contaCedenteComDigito[1];
                    }
                }
            }

            var identificacaoDaEmpresaNoBanco = "0" + carteira + agenciaCedente + contaCedente + contaCedenteDigito;

            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();

            listaDeRegistros.Add(registroTrailler);
        }

        /// <summary>
        /// Built last, so its number equals the count of all records, itself included.
        /// </summary>
        private BancoBradescoCob400TrailerZenveren ObterTrailer()
        {
            var registroTrailler = new BancoBradescoCob400TrailerZenveren
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return registroTrailler;
        }
        /// <summary>
        /// Built first, so it takes sequence 1 while the counter is still unused. It needs at least
        /// one document, since the first one's custom fields are read. The company name comes from
        /// the cedente unless that field holds a non-null value.
        /// </summary>
        private BancoBradescoCob400HeaderZenveren ObterRegistroHeaderArquivo()
        {
            var registroHeader = new BancoBradescoCob400HeaderZenveren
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
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

            var primeiroDocumento = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault();

            var campoEmpresaParaRemessa = primeiroDocumento.MeusCampos.FirstOrDefault(x => x.Nome.ToUpper() == CampoCedenteRemessa.ToUpper());

            registroHeader.NomeDaEmpresa = campoEmpresaParaRemessa?.Valor?.ToString() ?? registroHeader.NomeDaEmpresa;

            return registroHeader;
        }

        /// <summary>
        /// Pre-increment, so the value returned is the counter after the increment: 1, 2, 3 and so
        /// on.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            int sequenciaRegistro = ++SequencialRegistroArquivo;

            return sequenciaRegistro;
        }

        /// <summary>
        /// CPF maps to "1", CNPJ to "2", and any other value to "0".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
            }

            return "0";
        }
    }
}
