/*
 * Builds a CNAB 400 collection remittance for bank code 741 as an ordered list of FileHelpers
 * record objects. The list holds one header, then for each billing document a transaction record
 * followed by optional message, invoice and guarantor records, and finally a trailer.
 * SequencialRegistroArquivo is the one piece of shared state: every record builder takes the next
 * number from it when the record is created, so numbering follows creation order. Records are
 * created in the same order they are added, so the numbers run contiguously through the list.
 * Nothing here resets the counter, so building the list twice on one instance continues the
 * numbering.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400
{
    public class RemessaBancoRibeiraoPretoCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Running record number. It starts at 0 and is incremented before it is read, so the
        /// header gets "1".
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoRibeiraoPretoCob400()
        {
            LayoutBancario = new RibeiraoPretoCob400Layout();
        }

        /// <summary>
        /// Every object placed in the record list must be one of these six types, since the engine
        /// only knows these layouts.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new(typeof(RibeiraoPretoCob400Header),
                typeof(RibeiraoPretoCob400RegistroNFE),
                typeof(RibeiraoPretoCob400RegistroTransacao),
                typeof(RibeiraoPretoCob400RegistroMensagem),
                typeof(RibeiraoPretoCob400RegistroSacador),
                typeof(RibeiraoPretoCob400Trailer));

        /// <summary>
        /// The call order fixes the numbering: the header is built first and gets 1, and the
        /// trailer is built last and gets the highest number.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailer(listaDeRegistros);

            return listaDeRegistros;
        }


        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        /// <summary>
        /// For each document, the transaction is always added and the optional records follow in a
        /// fixed order. A builder that returns null consumes no sequence number, so numbers stay
        /// contiguous. Example with two documents, where only the first has a message: header 1,
        /// transaction 2, message 3, transaction 4, trailer 5.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroTransacao = ObterRegistroTransacao(documento);
                listaDeRegistros.Add(registroTransacao);

                var registroMensagem = ObterRegistroMensagem(documento);
                if (registroMensagem != null)
                    listaDeRegistros.Add(registroMensagem);

                var registroNotaFiscalEletronica = ObterRegistroNotaFiscalEletronica(documento);
                if (registroNotaFiscalEletronica != null) listaDeRegistros.Add(registroNotaFiscalEletronica);

                var registroSacador = ObterRegistroSacador(documento);
                if (registroSacador != null) listaDeRegistros.Add(registroSacador);
            }
        }

        private void AdicioneTrailer(List<object> listaDeRegistros)
        {
            // Every added record took exactly one number, so the trailer's number equals the total
            // record count, including itself.
            var trailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailer);
        }


        /// <summary>
        /// DataGravacao is taken from the machine's current date when the header is built.
        /// </summary>
        private RibeiraoPretoCob400Header ObterRegistroHeaderArquivo()
        {
            var registro = new RibeiraoPretoCob400Header
            {
                CodigoEmpresa = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.EmMaisculo()
                    .RemovaAcentos(),
                CodigoBanco = "741",
                NomeBanco = "Banco Ribeirao Preto".NoAccents().ToUpper(),
                DataGravacao = System.DateTime.Today,
                NumeroSequencial = ObterSequenciaRegistro()
            };

            return registro;
        }

        private object ObterRegistroMensagem(DocumentoCobranca documento)
        {
            // No message record is produced for documents whose slip is issued by the bank.
            if (documento.BancoEmiteBoleto == true)
                return null;


            // Only fine, interest, protest and other messages meant for the remittance are kept. The
            // first message of each type fills Mensagem1 to Mensagem4 respectively.
            var tipoDeMensagens = new List<TipoMensagemEnum>()
            {TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras};

            var destinoMensagem = new List<DestinoMensagenEnum>()
            {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

            var mensagensFiltradas = documento.Mensagens.Where(x =>
                tipoDeMensagens.Contains(x.TipoEnum) && destinoMensagem.Contains(x.DestinoEnum)).ToList();

            // Returning here, before the record is created, keeps the sequence counter untouched
            // when no message qualifies.
            if (!mensagensFiltradas.Any()) return null;

            var registroMensagem = new RibeiraoPretoCob400RegistroMensagem
            {
                NumeroSequencial = ObterSequenciaRegistro()
            };

            var mensagemMulta =
                mensagensFiltradas.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa &&
                                                       destinoMensagem.Contains(x.DestinoEnum));

            // The description is uppercased and stripped of HTML tags. A message of a type that is
            // absent leaves its slot unset.
            if (mensagemMulta != null) registroMensagem.Mensagem1 = mensagemMulta.Descricao.ToUpper().RemoverTagHtml();

            var mensagemJuros =
                mensagensFiltradas.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros &&
                                                       destinoMensagem.Contains(x.DestinoEnum));

            if (mensagemJuros != null) registroMensagem.Mensagem2 = mensagemJuros.Descricao.ToUpper().RemoverTagHtml();

            var mensagemProtesto =
                mensagensFiltradas.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto &&
                                                       destinoMensagem.Contains(x.DestinoEnum));

            if (mensagemProtesto != null)
                registroMensagem.Mensagem3 = mensagemProtesto.Descricao.ToUpper().RemoverTagHtml();

            var outrasMensagens =
                mensagensFiltradas.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras &&
                                                       destinoMensagem.Contains(x.DestinoEnum));

            if (outrasMensagens != null)
                registroMensagem.Mensagem4 = outrasMensagens.Descricao.ToUpper().RemoverTagHtml();

            return registroMensagem;
        }

        private object ObterRegistroNotaFiscalEletronica(DocumentoCobranca documento)
        {
            // The invoice record needs both the document flag and at least one invoice.
            if (!documento.GerarRegistroNotaFiscalNaRemessa) return null;

            var notaFiscal = documento.NotasFiscais.FirstOrDefault();

            if (notaFiscal == null) return null;

            // Up to three invoices fit in one record, and any beyond the third are ignored. The
            // first emission date is assigned as it is, while the second and third are formatted
            // as ddMMyyyy strings.
            var registroNotaFiscal = new RibeiraoPretoCob400RegistroNFE
            {
                CodigoRegistro = "4",
                NumeroSequencial = ObterSequenciaRegistro(),
                NotaFiscal1 = notaFiscal.Numero,
                ValorNotaFiscal1 = notaFiscal.ValorNota,
                DataEmissaoNota1 = notaFiscal.DataEmissao,
                ChaveAcessoNota1 = notaFiscal.Chave
            };

            // Skip(1).FirstOrDefault yields the second invoice, or null when there is only one.
            var nextNota = documento.NotasFiscais.Skip(1).FirstOrDefault();
            if (nextNota == null) return registroNotaFiscal;

            registroNotaFiscal.NotaFiscal2 = nextNota.Numero;
            registroNotaFiscal.ValorNotaFiscal2 = nextNota.ValorNota;
            registroNotaFiscal.DataEmissaoNota2 = nextNota.DataEmissao.ConverteDataParaString("ddMMyyyy");
            registroNotaFiscal.ChaveAcessoNota2 = nextNota.Chave;

            var liteNota = documento.NotasFiscais.Skip(2).FirstOrDefault();
            if (liteNota == null) return registroNotaFiscal;

            registroNotaFiscal.NotaFiscal3 = liteNota.Numero;
            registroNotaFiscal.ValorNotaFiscal3 = liteNota.ValorNota;
            registroNotaFiscal.DataEmissaoNota3 = liteNota.DataEmissao.ConverteDataParaString("ddMMyyyy");
            registroNotaFiscal.ChaveAcessoNota3 = liteNota.Chave;

            return registroNotaFiscal;
        }
        
        /// <summary>
        /// Several fields set here are provisional and can be overwritten by the Preencher calls
        /// below: JurosDia, DataDesconto and ValorDesconto, and Instrucao1 and Instrucao2.
        /// </summary>
        private RibeiraoPretoCob400RegistroTransacao ObterRegistroTransacao(DocumentoCobranca documento)
        {
            var registroTransacao = new RibeiraoPretoCob400RegistroTransacao
            {
                CodigoEmpresa = documento.CodigoConvenio.RemovaEspacos(),
                Aceite = documento.Aceito,
                IdentificaoInscricaoEmpresa = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                NumeroInscricaoEmpresa = documento.Cedente.CnpjCpf?.RemovaSimbolos(),
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                ValorDoTitulo = documento.ValorDocumento,

                IdentificacaoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                NumeroInscricaoSacado = documento.Sacado.CnpjCpf.NoSimbols(),
                NomeSacado = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                Logradouro = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep?.NoAccents().NoSimbols(),
                Bairro = documento.Sacado.BairroDoFavorecido?.NoSimbols().EmMaisculo(),
                Cidade = documento.Sacado.Cidade?.NoSimbols().EmMaisculo(),
                Estado = documento.Sacado.Uf?.EmMaisculo(),

                DataDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                NumeroSequencial = ObterSequenciaRegistro(),
                JurosDia = documento.JurosPorDia,
                Abatimento = documento.ValorAbatimento,
                Carteira = ContaCorrenteCobranca.Carteira.Tipo,
                CodigoBanco = "741",
                Moeda = string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes2)
                    ? 0.ToString()
                    : ContaCorrenteCobranca.OutrasInformacoes2
            };


            // These steps must run after the initializer, because they overwrite its values.
            // PreencherProtesto also reads the Instrucao1 and Instrucao2 codes already copied from
            // the document.
            PreencherDesconto1(registroTransacao, documento);
            PreencherMulta(registroTransacao, documento);
            PreencherJuros(registroTransacao, documento);
            PreencherProtesto(registroTransacao, documento);
            PreencherSacadorAvalista(registroTransacao, documento);

            return registroTransacao;
        }

        private void PreencherDesconto1(RibeiraoPretoCob400RegistroTransacao registroTransacao,
            DocumentoCobranca documento)
        {
            // Like the other fillers, this only considers messages whose destination includes the
            // remittance.
            var destinoMensagenm = new List<DestinoMensagenEnum> {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

            var mensagem =
                documento.Mensagens.FirstOrDefault(m =>
                    m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (mensagem == null) return;

            // Replaces the default discount date, which is the due date used when ValorDesconto is
            // positive, with the message date. The format is day, month and two-digit year with no
            // separators.
            registroTransacao.DataDesconto = mensagem.Data.ToString("ddMMyy");
            registroTransacao.ValorDesconto = mensagem.Valor;
        }

        private void PreencherMulta(RibeiraoPretoCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)

        {
            var destinoMensagenm = new List<DestinoMensagenEnum> {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

            var mensagemMulta =
                documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa &&
                                                        destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemMulta == null)
            {
                // Without a fine message, the code becomes the integer value of NaoTemMulta
                // written as a string.
                registroTransacao.CodigoMulta = TipoMultaEnum.NaoTemMulta.To<int>().ToString();
            }
            else
            {
                registroTransacao.CodigoMulta = mensagemMulta.CodigoInstrucao;
                // The amount is the percentage with four decimals when the instruction code equals
                // the Percentual value, otherwise the fixed value with two decimals. In both cases
                // the result is passed through NoSimbols.
                registroTransacao.ValorOuTaxaDeMulta =
                    mensagemMulta.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>()
                        ? mensagemMulta.Percentual.ToString("N4").NoSimbols()
                        : mensagemMulta.Valor.ToString("N2").NoSimbols();
                // Days are written as two digits, so 5 becomes "05".
                registroTransacao.DiasParaAplicarMulta = mensagemMulta.DiasAplicar.ToString("00");
            }
        }

        private void PreencherJuros(RibeiraoPretoCob400RegistroTransacao registroTransacao, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

            var mensagem = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Juros &&
                destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null) return;

            // The interest message's Valor replaces the document's JurosPorDia.
            registroTransacao.JurosDia = mensagem.Valor;
        }

        private void PreencherProtesto(RibeiraoPretoCob400RegistroTransacao registroTransacao,
            DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            // "94" is used when a protest message exists and "10" when it does not.
            // posicoesNumericas holds both codes.
            var codigoMensagem = "94";
            var comandoDesejado = "10";
            var posicoesNumericas = new List<string> {comandoDesejado, codigoMensagem};

            var protesto =
                documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto &&
                                                        destinoMensagenm.Contains(x.DestinoEnum));

            // The chosen code goes into Instrucao1 if that is empty. Otherwise it goes into
            // Instrucao2, but only when Instrucao2 is empty and Instrucao1 is neither "10" nor
            // "94". Example: Instrucao1 "06" with an empty Instrucao2 and a protest message gives
            // Instrucao2 "94". If Instrucao1 is already "10", nothing changes.
            if (protesto == null)
            {
                if (string.IsNullOrEmpty(registroTransacao.Instrucao1))
                {
                    registroTransacao.Instrucao1 = comandoDesejado;
                }
                else if (string.IsNullOrEmpty(registroTransacao.Instrucao2) &&
                         !posicoesNumericas.Contains(registroTransacao.Instrucao1))
                {
                    registroTransacao.Instrucao2 = comandoDesejado;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(registroTransacao.Instrucao1))
                {
                    registroTransacao.Instrucao1 = codigoMensagem;
                }
                else if (string.IsNullOrEmpty(registroTransacao.Instrucao2) &&
                         !posicoesNumericas.Contains(registroTransacao.Instrucao1))
                {
                    registroTransacao.Instrucao2 = codigoMensagem;
                }


                // Protest days are set only when a protest message exists, formatted with two
                // digits.
                registroTransacao.DiasParaProtesto = protesto.DiasAplicar.ToString("00");
            }
        }

        private void PreencherSacadorAvalista(RibeiraoPretoCob400RegistroTransacao registroTransacao,
            DocumentoCobranca documento)
        {
            // A guarantor without a name leaves SacadorOuAvalista at its default.
            if (documento.SacadorAvalista?.Nome == null) return;

            registroTransacao.SacadorOuAvalista = documento.SacadorAvalista?.Nome?.ToUpper();
        }

        /// <summary>
        /// Any inscription type other than CNPJ or CPF maps to "0".
        /// </summary>
        private string ObterTipoDeInscricao(Bancos.EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            return cendenteTipoDeInscricao switch
            {
                Bancos.EnumTipoDeInscricaoGenerico.Cnpj => "2",
                Bancos.EnumTipoDeInscricaoGenerico.Cpf => "1",
                _ => "0"
            };
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Sends "0" when the bank issues the slip or generates the number and the remittance
            // action is "01". In every other case it sends the document's own number passed
            // through NoSimbols.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero)
                   && ContaCorrenteCobranca.AcaoRemessa == "01"
                ? 0.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // string.Concat treats null parts as empty, but the literal separators stay in.
            // Example: only Endereco "RUA X" and NumeroDoEndereco "10" give " RUA X, 10 - ". Trim
            // then turns that into "RUA X, 10 -" before RemovaSimbolos runs.
            var enderecoTotal = new[]
            {
                documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                ", ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
                " - ",
                documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()
            };

            var endereco = string.Concat(enderecoTotal).Trim();
            endereco = endereco.TrimStart();

            return endereco.RemovaSimbolos();
        }

        private RibeiraoPretoCob400RegistroSacador ObterRegistroSacador(DocumentoCobranca documento)
        {
            // The guarantor record is built only when the guarantor has a CnpjCpf. Without one, no
            // sequence number is consumed.
            if (string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf)) return null;

            // The inscription type comes from the Cedente, while the inscription number and
            // address fields come from the Sacado. They use the same helpers as the transaction
            // record.
            var registrosacador = new RibeiraoPretoCob400RegistroSacador
            {
                CodigoInscricao = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                NumeroInscricao = documento.Sacado.CnpjCpf?.RemovaSimbolos(),

                Logradouro = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep?.NoAccents().NoSimbols(),
                Bairro = documento.Sacado.BairroDoFavorecido?.NoSimbols().EmMaisculo(),
                Cidade = documento.Sacado.Cidade?.NoSimbols().EmMaisculo(),
                Estado = documento.Sacado.Uf?.EmMaisculo(),
                NumeroSequencial = ObterSequenciaRegistro()
            };

            return registrosacador;
        }

        private RibeiraoPretoCob400Trailer ObterTrailer(List<object> listaDeRegistro)
        {
            var trailer = new RibeiraoPretoCob400Trailer
            {
                NumeroSequencial = ObterSequenciaRegistro()
            };

            return trailer;
        }

        /// <summary>
        /// Pre-increment means the first call returns "1", and each later call returns one more
        /// than the last.
        /// </summary>
        private string ObterSequenciaRegistro()
        {
            return (++SequencialRegistroArquivo).ToString();
        }
    }
}
