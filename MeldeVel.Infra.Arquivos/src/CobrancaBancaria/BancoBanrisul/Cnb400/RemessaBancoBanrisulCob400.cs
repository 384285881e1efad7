/*
 * Builds a Banrisul CNAB 400 remittance file from ContaCorrenteCobranca. CrieListaDeRegistros
 * produces a header, then a title detail and a message detail for each document, then a trailer.
 * The FileHelpers engine writes these records using the five record types it registers. Every
 * record builder takes the next value of one shared counter, so sequence numbers follow build
 * order. The counter lives on the instance and CrieListaDeRegistros does not reset it, so it
 * starts at 1 only on the first build. Per-document fields depend on the wallet code: N, R, S and
 * X change the document type, message and fine format. The header instead checks the account's
 * wallet against R, S and X.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Bancos;
    using Enums;
    using Extensoes;
    using FileHelpers;
    using Registros;
    using Tipos.Extensoes;

    public class RemessaBancoBanrisulCob400 : BaseGerarArquivoRemessaCobranca
    {
        public RemessaBancoBanrisulCob400()
        {
            LayoutBancario = new BancoBanrisulCob400Layout();
        }

        /// <summary>
        /// Last sequence number handed out; only ObterSequencialRegistroNoArquivo advances it.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Occurrence code written into every message detail record.
        /// </summary>
        private const string LocalImpressaoMenssagem = "98";

        private const string ValorUmString = "1";

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object placed in the record list must be one of these types for the engine to
            // write it.
            var engine = new MultiRecordEngine(typeof(BancoBanrisulCob400Trailer), typeof(BancoBanrisulCob400Header),
                typeof(BancoBanrisulCob400Detalhe1Sacado), typeof(BancoBanrisulCob400Detalhe1Titulo),
                typeof(BancoBanrisulCob400Detalhe1Mensagem));
            return engine;
        }

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // Order matters: the header must take sequence 1, and the trailer must come last. It
            // sums the title records already in the list and takes the final sequence number.
            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoBanrisulCob400Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Matches the exact runtime type with GetType, so only
            // BancoBanrisulCob400Detalhe1Titulo instances themselves are summed.
            var listaDetalhe1Titulo = listaDeRegistros.Where(c => c.GetType() == typeof(BancoBanrisulCob400Detalhe1Titulo))
                .Cast<BancoBanrisulCob400Detalhe1Titulo>();

            // Example: a header plus two documents worth 100.00 and 50.50 uses sequences 1 to 5.
            // The trailer then gets total 150.50 and sequence 6.
            var registroTrailler = new BancoBanrisulCob400Trailer
            {
                ValorTotalTitulos = listaDetalhe1Titulo.Sum(c => c.ValorDoTitulo),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
            return registroTrailler;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Each document adds two records in a fixed order, title then message, so document k
            // gets sequence 2k and its message 2k+1.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1Titulo = ObterRegistroDetalhe1Titulo(documento);
                listaDeRegistros.Add(registroDetalhe1Titulo);

                var metensagem = ObterRegistoDetalhe1Mensagem(documento);
                listaDeRegistros.Add(metensagem);
            }
        }

        private BancoBanrisulCob400Detalhe1Mensagem ObterRegistoDetalhe1Mensagem(DocumentoCobranca documento)
        {
            // Keeps only the first line of Demonstrativo: "Linha A\nLinha B" gives "Linha A". A
            // '#' already in the text also splits it, and a null or empty text gives an empty
            // message.
            var mensagem = !string.IsNullOrEmpty(documento.Demonstrativo) ? documento.Demonstrativo?.Replace("\n", "#").Split('#')[0] : string.Empty;

            // The inscription type is always Cnpj here, whatever the cedente's actual type. The
            // sequence number is taken when this initializer runs.
            var detalheMenssagem = new BancoBanrisulCob400Detalhe1Mensagem
            {
                CodigoCarteira = documento.Carteira,
                CodigoCedente = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos(),
                CodigoCnpjEmpresa = documento.Cedente.CnpjCpf.RemovaSimbolos(),
                TipoDeInscricao = TipoDeInscricaoBancoBanrisul.Cnpj,
                IdentificacaoTituloBeneficario = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                CodigoOcorrencia = LocalImpressaoMenssagem,
                ControleCanal = "1",
                MensagemBoleto1 = mensagem,
                ControleCanal2 = "1",
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString(),
            };

            // Only messages meant for the remittance, alone or with the boleto, are used here and
            // in the juros and multa steps.
            List<DestinoMensagenEnum> destinosBoletoRemessa = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            List<TipoMensagemEnum> tiposMensagensDeJuros = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras,
            };

            // Sorted by the numeric enum value. With no matching message the record keeps only its
            // first message line.
            var mensagens = documento.Mensagens.Where(x => tiposMensagensDeJuros.Contains(x.TipoEnum) && destinosBoletoRemessa.Contains(x.DestinoEnum)).OrderBy(z => z.TipoEnum.To<int>()).ToList();
            if (!mensagens.Any())
            {
                return detalheMenssagem;
            }

            string jurosMulta;
            string protestoOutros;

            jurosMulta = string.Join(" ", mensagens.Where(m => m.TipoEnum == TipoMensagemEnum.Juros || m.TipoEnum == TipoMensagemEnum.Multa
                ).OrderBy(b => b.TipoEnum.To<int>()).Select(x => x.Descricao.RemoverTagHtml().RemovaQuebraDeLinha().RemoverAcentos().ToUpper()));
            detalheMenssagem.MensagemBoleto2 = jurosMulta;


            protestoOutros = string.Join(" ", mensagens.Where(m => m.TipoEnum == TipoMensagemEnum.Protesto || m.TipoEnum == TipoMensagemEnum.Outras).OrderBy(b => b.TipoEnum.To<int>()).Take(2).Select(x => x.Descricao.RemoverTagHtml().RemovaQuebraDeLinha().RemoverAcentos().ToUpper()));
            detalheMenssagem.MensagemBoleto3 = protestoOutros;

            return detalheMenssagem;
        }

        /// <summary>
        /// Builds a payer record with occurrence "14" and takes a sequence number when called. Cep
        /// is copied as given, while the title record strips its symbols.
        /// </summary>
        private BancoBanrisulCob400Detalhe1Sacado ObterRegistroDetalhe1Sacado(DocumentoCobranca documento)
        {
            var detalheSacado = new BancoBanrisulCob400Detalhe1Sacado
            {
                EnderecoSacado = ObterEnderecoDoSacado(documento).ToUpper(),
                Cep = documento.Sacado.Cep,
                NomeSacado = documento.Sacado.Nome.RemovaSimbolos().RemoverAcentos().ToUpper(),
                CodigoCedente = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos(),
                NossoNumero = ObterNossoNumero(documento),
                CodigoOcorrencia = "14",
                NumeroInscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                TipoDocumento = ObterTipoDeDocumento(documento),
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString()
            };
            return detalheSacado;
        }

        /// <summary>
        /// Pre-increments, so the first call returns 1 and every call consumes a number whether or
        /// not its record is added.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            var sequencial = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = sequencial;
            return sequencial;
        }

        /// <summary>
        /// Discount wallets R, S, X and N send no document type. Otherwise the type is "06" when
        /// the bank emits the boleto and "08" when it does not.
        /// </summary>
        private string ObterTipoDeDocumento(DocumentoCobranca documento)
        {
            var codigosDasCarteirasDeDesconto = new List<string> {"R", "S", "X", "N"};
            if (codigosDasCarteirasDeDesconto.Contains(documento.Carteira))
                return null;
            return documento.BancoEmiteBoleto ? TipoDeDocumentoBanrisul.Escritural : TipoDeDocumentoBanrisul.CredenciadaBanrisul;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Any type other than Cnpj, including values not named here, maps to the Cpf code "1".
            return tipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? TipoDeInscricaoBancoBanrisul.Cnpj : TipoDeInscricaoBancoBanrisul.Cpf;
        }

        /// <summary>
        /// Builds the title record, then applies discount, fine, interest, write-off and protest in
        /// that order. Later steps can overwrite fields set by earlier ones.
        /// </summary>
        private BancoBanrisulCob400Detalhe1Titulo ObterRegistroDetalhe1Titulo(DocumentoCobranca documento)
        {
            var detalheTitulo = new BancoBanrisulCob400Detalhe1Titulo
            {
                CodigoCedente = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos(),
                NomePagador = documento.Sacado.Nome.RemovaAcentos().RemovaSimbolos(),
                CidadePagador = documento.Sacado.Cidade.RemovaAcentos().RemovaSimbolos(),
                Cep = documento.Sacado.Cep.RemovaSimbolos(),
                EnderecoPagador = ObterEnderecoDoSacado(documento).ToUpper(),
                TipoDeCarteira = documento.Carteira,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                CodigoAceite = documento.Aceito,
                TipoDeDocumento = ObterTipoDeDocumento(documento),
                DataVencimento = documento.DataVencimento,
                DataEmissaoTitulo = documento.DataDocumento,
                UfPagador = documento.Sacado.Uf,
                NossoNumero = ObterNossoNumero(documento),
                SeuNumero = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                MensagemBloqueto = ObterMensagemBoleto(documento),
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                NumeroInscricaoPagador = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString(),
            };

            PreencherDescontoPorDiaDeAntecipacao(detalheTitulo, documento);
            PreencherMulta(detalheTitulo, documento);
            PreencherJuros(detalheTitulo, documento);
            // Sets Instrucao1 "15" and stores the write-off days in NumeroDiasProtesto.
            PreencherBaixaDevolucao(detalheTitulo, documento);
            // Runs after the write-off step. For Protestar or Negativar it replaces both
            // Instrucao1 and the days. For NaoProtestar it replaces Instrucao1 with "23" but keeps
            // the write-off days.
            PreencherProtesto(detalheTitulo, documento);

            return detalheTitulo;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // The document's own nosso número, symbols removed, is sent if the action is not "01".
            // It is also sent when neither the bank emits the boleto nor the bank generates the
            // number. Otherwise "0" is sent. Example: action "01" with BancoEmiteBoleto true gives
            // "0"; action "02" always gives the document's number.
            return (!documento.BancoEmiteBoleto && !documento.BancoGeraNossoNumero) || ContaCorrenteCobranca.AcaoRemessa != "01"
                ? documento.NossoNumero.NoSimbols()
                : decimal.Zero.ToString(CultureInfo.InvariantCulture);
        }

        private static string ObterEnderecoDoSacado(DocumentoCobranca documento)
        {
            // Produces "Tipo Endereco, Numero - Complemento, Bairro". Trim only removes outer
            // spaces, so an empty complement leaves "- ," in the middle, as in "RUA X, 10 - ,
            // CENTRO".
            return $"{documento.Sacado.TipoDeEndereco.NoAccents()} {documento.Sacado.Endereco.NoAccents()}, {documento.Sacado.NumeroDoEndereco.NoAccents()} - {documento.Sacado.ComplementoDoEndereco.NoAccents()}, {documento.Sacado.BairroDoFavorecido.RemovaAcentos()}".Trim();
        }

        private string ObterMensagemBoleto(DocumentoCobranca documento)
        {
            // Discount wallets send no boleto message; other wallets send the document's first
            // instruction.
            var codigosDasCarteirasDeDesconto = new List<string> {"N", "R", "S", "X",};
            if (codigosDasCarteirasDeDesconto.Contains(documento.Carteira))
                return null;
            return documento.Instrucao1;
        }

        private void PreencherProtesto(BancoBanrisulCob400Detalhe1Titulo detalheTitulo, DocumentoCobranca documento)
        {
            // Protestar and Negativar both write instruction "09" with DiasProtesto. NaoProtestar
            // writes "23". Indefinido and any other value leave the fields untouched.
            switch (documento.ProtestoNegativacao)
            {
                case TipoProtestoNegativacaoEnum.Protestar:
                    detalheTitulo.Instrucao1 = "09";
                    detalheTitulo.NumeroDiasProtesto = documento.DiasProtesto.ToString();
                    break;
                case TipoProtestoNegativacaoEnum.NaoProtestar:
                    detalheTitulo.Instrucao1 = "23";
                    break;
                case TipoProtestoNegativacaoEnum.Negativar:
                    detalheTitulo.Instrucao1 = "09";
                    detalheTitulo.NumeroDiasProtesto = documento.DiasProtesto.ToString();
                    break;
                case TipoProtestoNegativacaoEnum.Indefinido:
                    break;
                default:
                    break;
            }
        }

        private void PreencherBaixaDevolucao(BancoBanrisulCob400Detalhe1Titulo detalheTitulo, DocumentoCobranca documento)
        {
            // Only code 1 triggers write-off or return, reusing the protest-days field for
            // DiasParaBaixaDevolucao.
            switch (documento.CodigoBaixaDevolucao)
            {
                case 1:
                    detalheTitulo.Instrucao1 = "15";
                    detalheTitulo.NumeroDiasProtesto = documento.DiasParaBaixaDevolucao.ToString();
                    break;
                default:
                    break;
            }
        }

        private void PreencherJuros(BancoBanrisulCob400Detalhe1Titulo detalheTitulo, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinosBoletoRemessa = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };

            // Only the first matching interest message counts, and only its Valor is copied.
            var jurosMensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinosBoletoRemessa.Contains(x.DestinoEnum));
            if (jurosMensagem == null) return;
            detalheTitulo.ValorJuros = jurosMensagem.Valor;
        }

        private void PreencherMulta(BancoBanrisulCob400Detalhe1Titulo detalheTitulo, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinosBoletoRemessa = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa,
            };


            // Without a matching fine message, the fine field and Instrucao2 stay unset.
            var multaMensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinosBoletoRemessa.Contains(x.DestinoEnum));
            if (multaMensagem == null) return;

            var codigosDasCarteirasDeDesconto = new List<string> { "N", "R", "S", "X", };
            if (codigosDasCarteirasDeDesconto.Contains(documento.Carteira))
            {
                // Discount wallets get the percentage formatted with three decimals under the
                // current culture, then passed through NoSimbols, with no day count.
                detalheTitulo.TaxaMultaVencimentoEDiaAplicarMulta = multaMensagem.Percentual.ToString("N3").NoSimbols();
            }
            else
            {
                // Other wallets get the percentage with one decimal, passed through NoSimbols and
                // left-padded with '0' to at least three characters. Two or more digits of days
                // are appended. PadLeft never truncates, so a longer percentage makes a longer
                // field.
                var percentualMulta = multaMensagem.Percentual.ToString("N1").NoSimbols().PadLeft(3, '0');
                detalheTitulo.TaxaMultaVencimentoEDiaAplicarMulta = $"{percentualMulta}{multaMensagem.DiasAplicar:00}";
            }

            // Instrucao2 "18" is set for any fine found, in both branches.
            detalheTitulo.Instrucao2 = "18";
        }

        private void PreencherDescontoPorDiaDeAntecipacao(BancoBanrisulCob400Detalhe1Titulo detalheTitulo, DocumentoCobranca documento)
        {
            // Applies only when the account enables per-day discount. The message is matched by
            // comparing CodigoInstrucao as an int with DescontoValorPorDiaCorrido. The first match
            // supplies the value and a date written as day, month and two-digit year.
            if (!ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao) return;
            var descontoPorDiaDeAntecipacao = documento.Mensagens.FirstOrDefault(c => c.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>());
            if (descontoPorDiaDeAntecipacao == null) return;
            detalheTitulo.ValorDesconto = descontoPorDiaDeAntecipacao.Valor;
            detalheTitulo.DataConcessaoDesconto = descontoPorDiaDeAntecipacao.Data.ToString("ddMMyy");
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// The header takes the first sequence number of a fresh build. The company name has
        /// accents and symbols removed and any remaining ç or Ç replaced. The generation date is
        /// the local current day.
        /// </summary>
        private BancoBanrisulCob400Header ObterRegistroHeaderArquivo()
        {
            var header = new BancoBanrisulCob400Header
            {
                CodigoCedente = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.NoAccents().RemovaSimbolos()
                    .Replace("ç", "c").Replace("Ç", "C"),
                DataGeracao = System.DateTime.Today,
                CodigoServico = ObterCodigoServico(),
                TipoDeProcessamento = ObterTipoDeProcessamento(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };
            return header;
        }

        private string ObterTipoDeProcessamento()
        {
            // Checks the account's wallet, not each document's, and uses R, S and X only, without
            // N. Those give processing type "P"; any other wallet gives null.
            var codigosDasCarteirasDeDesconto = new List<string> { "R", "S", "X" };
            return codigosDasCarteirasDeDesconto.Contains(ContaCorrenteCobranca.Carteira.Codigo) 
                ? "P" 
                : null;
        }

        private string ObterCodigoServico()
        {
            // Same wallet test as the processing type: R, S or X give service code "0808", others
            // null.
            var codigosDasCarteirasDeDesconto = new List<string> {"R", "S", "X"};
            return codigosDasCarteirasDeDesconto.Contains(ContaCorrenteCobranca.Carteira.Codigo) 
                ? "0808" 
                : null;
        }
    }
}
