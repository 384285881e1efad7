/*
 * Builds a Banco Original (bank code 212) CNAB 400 billing remittance file and describes the
 * layout it uses. BancoOriginalCob400Layout holds fixed layout data: codes, country, three
 * portfolios and boleto formats. It passes every table lookup on to TabelasDoBancoOriginalCob400.
 * RemessaBancoOriginalCob400 builds the records in file order: a header, then for each document a
 * detail 1, an optional detail 2 for messages and an optional detail 4 for invoices, then a
 * trailer. The FileHelpers MultiRecordEngine writes these records. Every record takes its sequence
 * number from one shared counter at the moment it is built, so the build order fixes the
 * numbering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal.Cnab400.Registros;
using FileHelpers;
using System.Collections;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal.Cnab400
{
    /// <summary>
    /// Layout descriptor for Banco Original CNAB 400 remittances. Its values are fixed in the
    /// constructor or computed from constants, except the lookups, which come from the bank tables.
    /// </summary>
    public class BancoOriginalCob400Layout : ILayoutDeCobranca
    {
        /// <summary>
        /// Source for every table lookup method below. It is created once per layout instance.
        /// </summary>
        private readonly TabelasDoBancoOriginalCob400 _tabelasDoBancoOriginal;

        /// <summary>
        /// Sets up the tables, the license properties, three portfolios of type "1" (110, 121 and
        /// 112) and three boleto format codes, all prefixed with the bank code.
        /// </summary>
        public BancoOriginalCob400Layout()
        {
            _tabelasDoBancoOriginal = new TabelasDoBancoOriginalCob400();
            PropriedadeDaLicenca = new BancoOriginalCobPropriedadeDaLicenca();
            Carteiras = new List<ICarteira>()
            {
                new Carteira(){Codigo = "110", Nome = "Banco Original - Carteira 110", Tipo = "1"},
                new Carteira(){Codigo = "121", Nome = "Banco Original - Carteira 121", Tipo = "1"},
                new Carteira(){Codigo = "112", Nome = "Banco Original - Carteira 112", Tipo = "1"},
            };
            FormatosDeBoleto = new List<string>() { "212_Boleto", "212_BoletoLogoBancoRecibo", "212_BoletoComprovanteEntrega" };
        }

        public string CodigoDoLayout => "212_CNAB400";
        public string DescricaoDoLayout => "Banco Original CNAB400";
        public List<string> CodigosDeBanco => new List<string> { "212" };
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// Turns the generic remittance layout enum into its integer value.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        /// <summary>
        /// Maps document species to their abbreviations, as returned by the bank tables.
        /// </summary>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() =>
            _tabelasDoBancoOriginal.ObterSiglaEspeciesDeDocumentos();

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelasDoBancoOriginal.OcorrenciaBancarias();
        public List<string> FormatosDeBoleto { get; }


        public Dictionary<string, string> ObterAcoesRemessa() => _tabelasDoBancoOriginal.ObterAcoesDaRemessa();
        public Dictionary<string, string> ObterEspecieDocumento() => _tabelasDoBancoOriginal.ObterEspeciesDeDocumentos();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Read from the license object on each access, so it follows whatever that object reports.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal.Cnab400
{
    /// <summary>
    /// Remittance generator. The base class supplies ContaCorrenteCobranca and calls the two
    /// overrides below to get the engine and the ordered record list.
    /// </summary>
    public class RemessaBancoOriginalCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Record counter shared by all record builders. It starts at 0 and is pre-incremented, so
        /// the header, built first, gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoOriginalCob400()
        {
            LayoutBancario = new BancoOriginalCob400Layout();
        }

        /// <summary>
        /// Registers the five record classes the engine may write. A record of any other type in
        /// the list could not be written by this engine.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(typeof(BancoOriginalCob400Header),
                typeof(BancoOriginalCob400Detalhe1),
                typeof(BancoOriginalCob400Detalhe2),
                typeof(BancoOriginalCob400Detalhe4),
                typeof(BancoOriginalCob400Trailer));

        /// <summary>
        /// The order of these three calls is what makes the sequence numbers ascend through the
        /// file. For example, one document with a detail 1 and a detail 2 but no invoices gives
        /// header 1, detail 1 2, detail 2 3, trailer 4.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Each document always gets a detail 1. Details 2 and 4 are added only when their
            // builders return a record. Both builders return null before touching the counter, so
            // a skipped record leaves no gap in the numbering.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);

                var registroDetalhe4 = ObterRegistroDeltalhe4NotaFiscal(documento);
                if (registroDetalhe4 != null)
                    listaDeRegistros.Add(registroDetalhe4);
            }
        }

        /// <summary>
        /// Packs up to three of the document's invoices into one record, with dates formatted
        /// dd/MM/yyyy. A document with no invoices gets no detail 4, and invoices after the third
        /// are ignored.
        /// </summary>
        private BancoOriginalCob400Detalhe4 ObterRegistroDeltalhe4NotaFiscal(DocumentoCobranca documento)
        {
            var notaFiscal1 = documento.NotasFiscais.FirstOrDefault();
            if (notaFiscal1 == null)
                return null;

            var registroDetalhe4 = new BancoOriginalCob400Detalhe4()
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NotaFiscal1 = notaFiscal1.Numero,
                ValorNota1 = notaFiscal1.ValorNota,
                DataEmissao1 = notaFiscal1.DataEmissao.ToString("dd/MM/yyyy"),
                ChaveAcesso1 = notaFiscal1.Chave,
            };

            // Skip(1) and, below, Skip(2) enumerate NotasFiscais again to reach the second and
            // third invoice. When one is missing, the record is returned with the earlier slots
            // filled and the rest unset.
            var notaFiscal2 = documento.NotasFiscais.Skip(1).FirstOrDefault();
            if (notaFiscal2 == null)
                return registroDetalhe4;
            
            registroDetalhe4.NotaFiscal2 = notaFiscal2.Numero;
            registroDetalhe4.ValorNota2 = notaFiscal2.ValorNota;
            registroDetalhe4.DataEmissao2 = notaFiscal2.DataEmissao.ToString("dd/MM/yyyy");
            registroDetalhe4.ChaveAcesso2 = notaFiscal2.Chave;

            var notaFiscal3 = documento.NotasFiscais.Skip(2).FirstOrDefault();
            if (notaFiscal3 == null)
                return registroDetalhe4;
            
            registroDetalhe4.NotaFiscal3 = notaFiscal3.Numero;
            registroDetalhe4.ValorNota3 = notaFiscal3.ValorNota;
            registroDetalhe4.DataEmissao3 = notaFiscal3.DataEmissao.ToString("dd/MM/yyyy");
            registroDetalhe4.ChaveAcesso3 = notaFiscal3.Chave;

            return registroDetalhe4;
        }

        /// <summary>
        /// Returns null, and uses no sequence number, when the document has no fine, interest,
        /// protest or other message aimed at the remittance. Each of these four types fills a fixed
        /// slot, 1 to 4, and only the first message of each type is used.
        /// </summary>
        private BancoOriginalCob400Detalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Keeps only the four slot types whose destination includes the remittance. Messages
            // meant only for the boleto are dropped here.
            var mensagensPermitidas = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum))
                .ToList();

            if (!mensagensPermitidas.Any())
                return null;

            // The sequence number is taken only after at least one permitted message is confirmed,
            // which keeps the numbering unbroken.
            var registroDetalhe2 = new BancoOriginalCob400Detalhe2()
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var mensagemMulta = mensagensPermitidas.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemMulta != null)
            {
                // The text is upper-cased first and then stripped of HTML tags.
                registroDetalhe2.Mensagem1 = mensagemMulta.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemJuros = mensagensPermitidas.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJuros != null)
            {
                registroDetalhe2.Mensagem2 = mensagemJuros.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemProtesto = mensagensPermitidas.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemProtesto != null)
            {
                registroDetalhe2.Mensagem3 = mensagemProtesto.Descricao.ToUpper().RemoverTagHtml();
            }

            // The first "Outras" message of the permitted list above fills slot 4.
            var mensagemOutras = mensagensPermitidas.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemOutras != null)
            {
                registroDetalhe2.Mensagem4 = mensagemOutras.Descricao.ToUpper().RemoverTagHtml();
            }

            return registroDetalhe2;
        }

        /// <summary>
        /// Builds the main detail record from document, payee and payer data. The initializer calls
        /// the counter once, and the Preencher methods then change fields that depend on the
        /// document's messages.
        /// </summary>
        private BancoOriginalCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoOriginalCob400Detalhe1()
            {
                Convenio = documento.CodigoConvenio,
                Aceite = documento.Aceito,
                TipoDeInscricao = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                NumeroDeInscricaoDaEmpresa = documento.Cedente.CnpjCpf?.RemovaSimbolos(),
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
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().EmMaisculo(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep?.NoAccents().NoSimbols(),
                Bairro = documento.Sacado.BairroDoFavorecido?.NoSimbols().EmMaisculo(),
                Cidade = documento.Sacado.Cidade?.NoSimbols().EmMaisculo(),
                Estado = documento.Sacado.Uf?.EmMaisculo(),
                DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,
                Carteira = this.ContaCorrenteCobranca.OutrasInformacoes2,
                CodigoDoBanco = "212",
            };

            // These run after the initializer and overwrite its values. Desconto replaces
            // DataLimiteDesconto and ValorDesconto, and Juros replaces ValorJurosDia. Protesto
            // reads the Instrucao1 and Instrucao2 values set above, so it has to run after the
            // initializer.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);


            return registroDetalhe1;
        }

        /// <summary>
        /// Produces the nosso numero for detail 1. It is normally the last 8 stripped characters of
        /// the document's number.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            var tamanhoDoNossoNumero = 8;
            var totalDeDigitosNossoNumero = documento.NossoNumero.NoSimbols().Length;
            // Keeps only the last 8 characters of the symbol-stripped number. For example,
            // "0001234567-8" stripped to "000123456780" gives "23456780". A value shorter than 8
            // characters is kept whole.
            var nossoNumero = documento.NossoNumero.NoSimbols().SubStringSeguro(totalDeDigitosNossoNumero - tamanhoDoNossoNumero, tamanhoDoNossoNumero);
            // When the bank issues the boleto or generates the number, and the account's
            // remittance action is "01", "0" is sent instead of the truncated number.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) &&
                ContaCorrenteCobranca.AcaoRemessa == "01"
                    ? 0.ToString()
                    : nossoNumero;
        }

        /// <summary>
        /// A discount message bound for the remittance replaces the default discount. The default
        /// is the due date when ValorDesconto is above zero, otherwise an empty date. Only the
        /// first matching message is used.
        /// </summary>
        private void PreencherDesconto1(BancoOriginalCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagemDesconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (mensagemDesconto == null)
                return;

            registroDetalhe1.DataLimiteDesconto = mensagemDesconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagemDesconto.Valor;
        }

        /// <summary>
        /// Fills the first empty instruction slot with a protest code. Instrucao2 is filled only
        /// when Instrucao1 is set to something other than "10" or "94". With no protest message the
        /// code is "10". For example, Instrucao1 empty gives Instrucao1 = "10", and Instrucao1 =
        /// "05" with Instrucao2 empty gives Instrucao2 = "10". Instrucao1 = "94" leaves both slots
        /// unchanged.
        /// </summary>
        private void PreencherProtesto(BancoOriginalCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var naoProtestar = "94";
            var protestar = "10";
            var instrucoes = new List<string>() { protestar, naoProtestar };

            var mensagemProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemProtesto == null)
            {
                if (string.IsNullOrEmpty(registroDetalhe1.Instrucao1))
                {
                    registroDetalhe1.Instrucao1 = protestar;
                }
                else if (string.IsNullOrEmpty(registroDetalhe1.Instrucao2) && !instrucoes.Contains(registroDetalhe1.Instrucao1))
                {
                    registroDetalhe1.Instrucao2 = protestar;
                }

                return;
            }

            // With a protest message, the same slot rules apply using "94", and the days are also
            // set.
            if (string.IsNullOrEmpty(registroDetalhe1.Instrucao1))
            {
                registroDetalhe1.Instrucao1 = naoProtestar;
            }
            else if (string.IsNullOrEmpty(registroDetalhe1.Instrucao2) && !instrucoes.Contains(registroDetalhe1.Instrucao1))
            {
                registroDetalhe1.Instrucao2 = naoProtestar;
            }

            // Days are written with at least two digits, so 5 becomes "05".
            registroDetalhe1.DiasParaProtesto = mensagemProtesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoOriginalCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Only the first interest message bound for the remittance counts. Its Valor replaces
            // the JurosPorDia set in the initializer.
            var mensagemJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJuros == null)
                return;

            registroDetalhe1.ValorJurosDia = mensagemJuros.Valor;           
        }

        private void PreencherSacadorAvalista(BancoOriginalCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // With no guarantor, or a guarantor with no name, the field keeps its default.
            if (documento.SacadorAvalista?.Nome == null)
                return;
           
            registroDetalhe1.SacadorAvalistaEComplemento = documento.SacadorAvalista?.Nome?.ToUpper();            
        }

        /// <summary>
        /// Joins address type, street, number and complement with fixed separators. A null part
        /// adds nothing, but its separators stay. For example, "Rua", "Flores", "10" and a null
        /// complement give "RUA FLORES, 10 -" after the trim. Trim removes only outer whitespace.
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var enderecoCompletoSacado = new[]
                {
                    documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                    " ",
                    documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                    ", ",
                    documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
                    " - ",
                    documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()
                };
            var enderecoFormatado = string.Concat(enderecoCompletoSacado).Trim();
            enderecoFormatado = enderecoFormatado.TrimStart(new char[] { });
            return enderecoFormatado;
        }

        /// <summary>
        /// With no fine message bound for the remittance, only CodigoMulta is set, to the no-fine
        /// enum's integer as text, and the value and days fields are left unset.
        /// </summary>
        private void PreencherMulta(BancoOriginalCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagemMulta = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemMulta == null)
            {
                registroDetalhe1.CodigoMulta = Enums.TipoMultaEnum.NaoTemMulta.To<int>().ToString();
                return;
            }

            registroDetalhe1.CodigoMulta = mensagemMulta.CodigoInstrucao;
            // When the message's instruction code equals the percentual fine type, the percentage
            // is formatted with four decimals. Otherwise the amount is formatted with two.
            // NoSimbols is then applied to the formatted text, so a percentage of 2 formatted as
            // "2.0000" becomes "20000".
            registroDetalhe1.ValorPercentualMulta = mensagemMulta.CodigoInstrucao.To<int>() == Enums.TipoMultaEnum.Percentual.To<int>() ? mensagemMulta.Percentual.ToString("N4").NoSimbols() : mensagemMulta.Valor.ToString("N2").NoSimbols();
            // Days are written with at least two digits, for example 3 becomes "03".
            registroDetalhe1.DiasAplicarMulta = mensagemMulta.DiasAplicar.ToString("00");
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailer = ObterTrailer();
            listaDeRegistros.Add(trailer);
        }

        /// <summary>
        /// Built last, so its sequence number equals the total number of records in the file,
        /// itself included.
        /// </summary>
        private BancoOriginalCob400Trailer ObterTrailer()
        {
            var trailer = new BancoOriginalCob400Trailer()
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailer;
        }

        /// <summary>
        /// Fixed bank and service literals plus account data. DataGeracao is the local date at
        /// build time.
        /// </summary>
        private BancoOriginalCob400Header ObterRegistroHeaderArquivo() => new BancoOriginalCob400Header()
        {
            Banco = "212",
            Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
            LiteralRemessa = "REMESSA",
            LiteralServico = "COBRANCA",
            TipoDeServico = "01",
            Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
            DataGeracao = DateTime.Today,
            NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
            NomeDoBanco = "BANCO ORIGINAL S.A.",
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };

        /// <summary>
        /// Pre-increments the shared counter, so each call returns a new number one above the last.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Maps CNPJ to "2" and CPF to "1". Any other inscription type gives "0".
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
