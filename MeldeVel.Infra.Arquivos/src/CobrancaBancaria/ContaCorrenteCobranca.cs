/*
 * Holds one bank collection account's settings and documents, and sends each operation to a
 * handler chosen by LayoutDeCobranca. Reading a return file, generating a remessa file, and
 * calculating or printing boletos each look up the layout by its code, ask a factory for a
 * handler, and give that handler this instance as its ContaCorrenteCobranca. Before boletos are
 * calculated or printed, each document is stamped with this account's bank number, cedente,
 * formatted account, beneficiary text, carteira code, discount and images. AtribuirBanco must run
 * before CarregarLicenca. CarregarLicenca resolves the license and replaces Carteira, and outside
 * generation or remessa it also loads the logo, campaign and bank images that documents later
 * receive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Imagens;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria
{
    /// <summary>
    /// The state here is mutable. The images and Carteira set by CarregarLicenca are assigned to
    /// documents only during stamping, so changing them afterwards does not affect documents that
    /// were already processed.
    /// </summary>
    public class ContaCorrenteCobranca : IContaCorrenteCobranca
    {
        /// <summary>
        /// Supplies the image folder to CarregarLicenca and AtribuiLogoDoBanco: either a folder of
        /// extracted custom images or the default folder.
        /// </summary>
        private readonly ITodasAsImagensCobranca _todasAsImagensCobranca;

        public ContaCorrenteCobranca(ITodasAsImagensCobranca todasAsImagensCobranca)
        {
            _todasAsImagensCobranca = todasAsImagensCobranca;
            // The three lists start empty rather than null, so callers can add to them straight
            // away.
            DocumentosCobranca = new List<DocumentoCobranca>();
            DocumentosDebitoCc = new List<DocumentoDebitoCc>();
            OcorrenciasCobranca = new List<OcorrenciaCobranca>();
            // CampoNomeCedenteRemessa is get-only, so the value set here is the only one it can
            // hold.
            CampoNomeCedenteRemessa = "NomeCedenteRemessa";
        }

        /// <summary>
        /// This code is compared with CodigoDoLayout in all three handler lookups. If no layout
        /// matches, FirstOrDefault passes null to the factory.
        /// </summary>
        public string LayoutDeCobranca { get; set; }
        /// <summary>
        /// Path of the company logo. CarregarLicenca copies this file into the image folder and
        /// loads Logomarca from that copy.
        /// </summary>
        public string ArquivoLogotipo { get; set; }
        /// <summary>
        /// These are the documents GeraArquivoDeRemessa stamps and calculates. They are changed in
        /// place before the generator is created.
        /// </summary>
        public List<DocumentoCobranca> DocumentosCobranca { get; set; }
        public List<DocumentoDebitoCc> DocumentosDebitoCc { get; internal set; }

        public ICarteira Carteira { get; set; }
        public string NomeArquivo { get; internal set; }
        public string Banco { get; internal set; }
        /// <summary>
        /// Bank number such as "237-2". Each processed document receives the whole value as
        /// NumeroBanco, but only the part before the first '-' names the logo file.
        /// </summary>
        public string BancoNumero { get; internal set; }
        public string BancoNome { get; internal set; }
        public IEntidadeBancaria Cedente { get; set; }
        public IIdentificacaoDaContaCorrente ContaCedente { get; set; }

        public string InicioNossoNumero { get; set; }
        public string FimNossoNumero { get; set; }
        public string UltimoNossoNumero { get; set; }
        public string CodigoConvenio { get; set; }
        public string AcaoRemessa { get; set; }
        /// <summary>
        /// When this or EhGeracao is true, CarregarLicenca and AtribuiLogoDoBanco return before
        /// loading any image.
        /// </summary>
        public bool EhRemessa { get; set; }
        public bool EhGeracao { get; set; }
        public string LocalDePagamento { get; set; }
        public string InstrucaoDeBoleto { get; set; }
        /// <summary>
        /// Selects the image folder: true extracts the custom images identified by
        /// ArquivoImagemCustomizadaBanco, false uses the default folder.
        /// </summary>
        public bool UsarImagemBancoCustomizada { get; set; }
        public int ArquivoImagemCustomizadaBanco { get; set; }
        public System.DateTime DataDoArquivo { get; internal set; }
        public int NumeroRemessa { get; set; }
        /// <summary>
        /// Set only by CarregarLicenca, from the processor's LayoutBancario.
        /// </summary>
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; private set; }
        /// <summary>
        /// Must be non-null when CarregarLicenca runs, because its Arquivo is read there. Its
        /// Altura and Largura are kept when the image is reloaded.
        /// </summary>
        public IImagem ImagemCampanha { get; set; }
        public CorrespondenteBancarioEnum CorrespondenteBancarioEnum { get; set; }
        /// <summary>
        /// When true, both beneficiary texts on each document are set to
        /// IdentificacaoBeneficiarioBoleto instead of the composed cedente name and address.
        /// </summary>
        public bool AlterarBeneficiarioBoleto { get; set; }
        public string IdentificacaoBeneficiarioBoleto { get; set; }
        public string LayoutDeBoleto { get; set; }
        public IImagem LogoDoBanco { get; set; }
        public IImagem Logomarca { get; set; }
        //Campos customizados vindos do cliente.
        private List<IMeusCampos> CamposCustomizados { get; set; }
        public List<OcorrenciaCobranca> OcorrenciasCobranca { get; private set; }
        public string OutrasInformacoes1 { get; set; }
        public string OutrasInformacoes2 { get; set; }
        public string OutrasInformacoes3 { get; set; }
        public ModalidadeDeBoletoEnum ModalidadeDeCobranca { get; set; }
        public bool HabilitarDescontoAvancado { get; set; }
        public bool DescontoPorDiaDeAntecipacao { get; set; }
        public MemoryStream LayoutDeBoletoStream { get; set; }
        public TipoDeDescontoAvancadoEnum DescontoAvancado1Enum { get; set; }
        public TipoDeDescontoAvancadoEnum DescontoAvancado2Enum { get; set; }
        public TipoDeDescontoAvancadoEnum DescontoAvancado3Enum { get; set; }
        public bool GerarQrCodePix { get; set; }
        public string SacadorAvalistaLicenca { get; set; }
        public bool EhImpressaoCarne { get; set; }
        public string ConvenioCheque { get; set; }
        public string AgenciaEntrega { get; set; }
        public string CampoNomeCedenteRemessa { get; }

        /// <summary>
        ///     Esse Método vai ler o REMESSA ou RETORNO dependendo do nomeELocalDoArquivo que for passado como parametro e a seleção
        ///     de layout EhRemessa ou EhRetorno.
        /// </summary>
        /// <param name="nomeELocalDoArquivo"></param>
        /// <param name="progresso"></param>
        public void LeiaArquivoDeRetorno(string nomeELocalDoArquivo, System.Action<int, int, string> progresso = null)
        {
            var leitorDeArquivo = ObtenhaLeitorDeArquivo();
            // The reader is built with this instance as its ContaCorrenteCobranca. Only
            // DataDoArquivo is copied back from the object it returns.
            IContaCorrenteCobranca contaCorrente = leitorDeArquivo.LeiaArquivo(nomeELocalDoArquivo, progresso);
            // Keeps only the file name, so "C:\ret\CB01.RET" becomes "CB01.RET".
            NomeArquivo = Path.GetFileName(nomeELocalDoArquivo);
            DataDoArquivo = contaCorrente.DataDoArquivo;
        }

        /// <summary>
        ///     Gera o arquivo de remessa a partir da propriedade Lista<DocumentoCobranca>() que deve ser carregada antes de chamar
        ///     esse método
        /// </summary>
        /// <param name="nomeELocalDoArquivo"></param>
        public void GeraArquivoDeRemessa(string nomeELocalDoArquivo)
        {
            // Documents are stamped and calculated in place before the generator is created and
            // given this instance.
            CalcularBoleto(DocumentosCobranca);
            var gerarArquivoRemessaCobranca =
                ObtenhaGeradorDeArquivoDeRemessa();
            gerarArquivoRemessaCobranca.GereArquivo(nomeELocalDoArquivo);
        }

        /// <summary>
        ///     Esse Método faz a calculagem do boleto dos documentos que for passado com JuroPorDia, ValorFinal,PercentualJurosDia
        ///     e PecentualMulta
        /// </summary>
        /// <param name="documentosCobranca"></param>
        public void CalcularBoleto(List<DocumentoCobranca> documentosCobranca)
        {
            // A new processor is built on every call. Stamping has to come before the calculation
            // so each document carries this account's bank, cedente, carteira and images.
            var boletoDeCobranca = ObterBoletoDeCobranca();
            AtualizarDadosNoDocumentoDeCobranca(documentosCobranca);
            boletoDeCobranca.CalcularBoleto(documentosCobranca);
        }

        /// <summary>
        /// Splits the agency and account on '-': "1234-5" gives number "1234" and digit "5", while
        /// "1234" keeps the existing check digit. Split always yields at least one part, so the
        /// number is always taken from it. A new object is returned each time, and ContaCedente is
        /// left unchanged.
        /// </summary>
        private IIdentificacaoDaContaCorrente
            ObterContaCorrenteCedenteFormatada(IIdentificacaoDaContaCorrente contaCedente)
        {
            var agencia = contaCedente.NumeroDaAgencia.Split('-');
            var conta = contaCedente.NumeroDaConta.Split('-');
            return new IdentificacaoDaContaCorrente
            {
                CodigoDoBanco = contaCedente.CodigoDoBanco,
                NumeroDaAgencia = agencia.Length > 0 ? agencia[0] : contaCedente.NumeroDaAgencia,
                DigitoVerificadorDaAgencia = agencia.Length > 1 ? agencia[1] : contaCedente.DigitoVerificadorDaAgencia,
                NumeroDaConta = conta.Length > 0 ? conta[0] : contaCedente.NumeroDaConta,
                DigitoVerificadorDaConta = conta.Length > 1 ? conta[1] : contaCedente.DigitoVerificadorDaConta
            };
        }

        /// <summary>
        ///     Esse Método faz a calculagem do boleto dos documentos que for passado com JuroPorDia, ValorFinal,PercentualJurosDia
        ///     e PecentualMulta e retorna uma lista de BoletoEmImagemCobranca com os boletos em imagem prontos para impressão.
        /// </summary>
        /// <param name="documentosCobranca"></param>
        public Dictionary<DocumentoCobranca, MemoryStream> ObterBoletoParaImpressao(
            List<DocumentoCobranca> documentosCobranca)
        {
            // Uses the same stamping step as CalcularBoleto, but the processor returns a stream
            // for each document instead of only calculating.
            var boletoDeCobranca = ObterBoletoDeCobranca();
            AtualizarDadosNoDocumentoDeCobranca(documentosCobranca);
            return boletoDeCobranca.ObterBoletoParaImpressao(documentosCobranca);
        }

        /// <summary>
        ///     Objetivo deste método é atualizar algumas informações nos documentos de cobranças.
        /// </summary>
        /// <param name="documentosCobranca"></param>
        private void AtualizarDadosNoDocumentoDeCobranca(List<DocumentoCobranca> documentosCobranca)
        {
            // Every document is overwritten from this account's current state, so any value the
            // caller set in these fields beforehand is replaced.
            documentosCobranca.ForEach(doc =>
            {
                doc.NumeroBanco = BancoNumero;
                // The document's Cedente is set before the beneficiary text is built, because
                // ObteBeneficiarioDoBoleto reads doc.Cedente.
                doc.Cedente = Cedente.Copy();
                doc.ContaCorrenteCedente = ObterContaCorrenteCedenteFormatada(ContaCedente);
                // The same text is built for both the boleto and the receipt. Replace collapses a
                // doubled comma, such as one produced when the address complement already ends
                // with a comma.
                doc.IdentificacaoBeneficiarioBoleto = ObteBeneficiarioDoBoleto(doc).Replace(",,", ",");
                doc.IdentificacaoBeneficiarioRecibo = ObteBeneficiarioDoBoleto(doc).Replace(",,", ",");
                // Reads Carteira.Codigo, so Carteira must be set at this point.
                doc.Carteira = this.Carteira.Codigo;
                FormatarDesconto(doc);
                doc.LogoDoBanco = LogoDoBanco;
                doc.ImagemCampanha = ImagemCampanha;
                doc.Logomarca = Logomarca;
            });
        }

        private void FormatarDesconto(DocumentoCobranca documentoCobranca)
        {
            // Only discount messages meant for the remessa, on their own or together with the
            // boleto, are considered.
            var tipoDestino = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            var mensagemDescontos =
                documentoCobranca.Mensagens.Where(m => m.TipoEnum == TipoMensagemEnum.Desconto &&
                                                             tipoDestino.Contains(m.DestinoEnum)).OrderBy(x => x.Ordem)
                    .ToList();
            if (!mensagemDescontos.Any()) return;
            // Takes the lowest-Ordem message with Codigo 1. For example, messages (Ordem 2, Valor
            // 5) and (Ordem 1, Valor 3) give ValorDesconto 3. If no message has Codigo 1, the
            // value is left as it was.
            var desconto = mensagemDescontos.FirstOrDefault(d => d.Codigo == 1);
            if (desconto != null)
            {
                documentoCobranca.ValorDesconto = desconto.Valor;
            }
        }

        /// <summary>
        ///     Formata o beneficiário para que apareça o endereco do mesmo no boleto.
        /// </summary>
        /// <returns></returns>
        private string ObteBeneficiarioDoBoleto(DocumentoCobranca documento)
        {
            // A non-empty complement gets a trailing comma; an empty one adds nothing.
            string complemento = !string.IsNullOrEmpty(documento.Cedente.ComplementoDoEndereco)
                ? documento.Cedente.ComplementoDoEndereco + ","
                : "";
            // Example: name "acme", number "10" and no complement give "ACME  CNPJ:<cnpj>
            // <street>, 10,  CEP: ...", followed by the cedente's district, city and state after
            // the CEP.
            return
                AlterarBeneficiarioBoleto ?
                    IdentificacaoBeneficiarioBoleto :
                    documento.Cedente.Nome.ToUpper() + "  " + "CNPJ:" + documento.Cedente.CnpjCpf + "  " +
                    documento.Cedente.Endereco + ", " + documento.Cedente.NumeroDoEndereco + ", " + complemento +
                    " CEP: " + documento.Cedente.Cep + " - " + documento.Cedente.BairroDoFavorecido + ", " +
                    documento.Cedente.Cidade + " - " + documento.Cedente.Uf;
        }

        /// <summary>
        ///     Carregar Licenca será necessario quando for remessa ou será varificado se a licença existe.
        /// </summary>
        public void CarregarLicenca()
        {
            // AtribuirBanco must have been called first, otherwise this throws.
            if (string.IsNullOrEmpty(BancoNumero)) throw new Exception("Banco não informado para ser carregada a licença!");
            var manipulador = ObterBoletoDeCobranca();
            PropriedadeDaLicenca = manipulador.LayoutBancario.PropriedadeDaLicenca;
            // Carteira is replaced by the layout's carteira with the same Codigo, so Carteira must
            // be set beforehand. If nothing matches, Carteira becomes null.
            var carteira =
                manipulador.LayoutBancario.Carteiras.FirstOrDefault(c => c.Codigo == this.Carteira.Codigo);
            this.Carteira = carteira;
            // Generation and remessa runs need no images, so they stop once the license and
            // carteira are set.
            if (EhGeracao || EhRemessa) return;
            // The folder is resolved once and passed to AtribuiLogoDoBanco below, so custom images
            // are not extracted twice.
            var caminhoPadrao = UsarImagemBancoCustomizada
                ? _todasAsImagensCobranca.ExtrairImagensCustomizadasERetornarCaminho(ArquivoImagemCustomizadaBanco)
                : _todasAsImagensCobranca.ObterCaminhoDasImagens();

            // The logo is copied into the image folder, overwriting any existing file, unless
            // VerificaSeOsArquivosSaoIguais holds. Logomarca then points at the copy in the
            // folder.
            if (ArquivoLogotipo.VerificaSeOArquivoExiste())
            {
                string arquivo = new FileInfo(ArquivoLogotipo).Name;
                arquivo = Path.Combine(caminhoPadrao, arquivo);
                if (!ArquivoLogotipo.VerificaSeOsArquivosSaoIguais(arquivo))
                    File.Copy(ArquivoLogotipo, arquivo, true);
                var arquivoBytes = File.ReadAllBytes(arquivo);
                Logomarca = new Imagem
                {
                    Conteudo = arquivoBytes,
                    Arquivo = arquivo
                };
            }

            // Same copy-and-load steps as for the logo, except that the new Imagem keeps the
            // previous Altura and Largura.
            if (ImagemCampanha.Arquivo.VerificaSeOArquivoExiste())
            {
                var arquivo = new FileInfo(ImagemCampanha.Arquivo).Name;
                arquivo = Path.Combine(caminhoPadrao, arquivo);
                if (!ImagemCampanha.Arquivo.VerificaSeOsArquivosSaoIguais(arquivo))
                    File.Copy(ImagemCampanha.Arquivo, arquivo, true);
                var arquivoBytes = File.ReadAllBytes(arquivo);
                ImagemCampanha = new Imagem
                {
                    Conteudo = arquivoBytes,
                    Arquivo = arquivo,
                    Altura = ImagemCampanha.Altura,
                    Largura = ImagemCampanha.Largura
                };
            }
            AtribuiLogoDoBanco(BancoNumero, caminhoPadrao);
        }

        /// <summary>
        ///     Esse método serve para colocar os campos customizados na remessa válido para o cnab 400
        ///     campos de instrução do cedente tem prioridade de aparecer em relação aos campos customizados.
        /// </summary>
        /// <param name="meusCampos"></param>
        public void AtribuirCamposCustomizados(List<IMeusCampos> meusCampos)
        {
            // Stores the list reference as given, so later changes to that list remain visible
            // through CamposCustomizados.
            CamposCustomizados = meusCampos;
        }

        /// <summary>
        ///     Método para atribuir o banco que está se trabalhando.
        /// </summary>
        /// <param name="bancoCodigo"></param>
        /// <param name="bancoNumero"></param>
        /// <param name="bancoNome"></param>
        public void AtribuirBanco(string bancoCodigo, string bancoNumero, string bancoNome)
        {
            // These values feed CarregarLicenca's guard, each document's NumeroBanco and the logo
            // file name, so this must be called first.
            Banco = bancoCodigo;
            BancoNumero = bancoNumero;
            BancoNome = bancoNome;
        }

        /// <summary>
        ///     Objetivo desse método é ler logo que está na sua base de logo e carregar na remessa e na impressão também.
        /// </summary>
        /// <param name="bancoNumero"></param>
        /// <param name="caminhoPadrao"></param>
        public void AtribuiLogoDoBanco(string bancoNumero, string caminhoPadrao = null)
        {
            // Same early exit as in CarregarLicenca, so a direct call during generation or remessa
            // leaves LogoDoBanco unchanged.
            if (EhRemessa || EhGeracao) return;
            if (string.IsNullOrEmpty(caminhoPadrao))
            {
                caminhoPadrao = UsarImagemBancoCustomizada
                    ? _todasAsImagensCobranca.ExtrairImagensCustomizadasERetornarCaminho(ArquivoImagemCustomizadaBanco)
                    : _todasAsImagensCobranca.ObterCaminhoDasImagens();
            }
            // Example: bancoNumero "237-2" with folder F gives F/237.jpg. A number without '-' is
            // used whole.
            var arquivo = Path.Combine(caminhoPadrao, bancoNumero.Split('-')[0]) + ".jpg";
            // A missing logo file throws, with the path and bank number in the message, instead of
            // leaving LogoDoBanco empty.
            if (!arquivo.VerificaSeOArquivoExiste())
            {
                throw new Exception("Arquivo [" + arquivo + "] de logo do banco [" +
                                         bancoNumero + "] não encontrado!");
            }

            var logoArquivoBytes = File.ReadAllBytes(arquivo);
            LogoDoBanco = new Imagem
            {
                Arquivo = arquivo,
                Conteudo = logoArquivoBytes
            };
        }

        /// <summary>
        ///     Objetivo desse método é retornar o leitor de arquivo de cobrança.
        /// </summary>
        /// <returns></returns>
        private BaseLeitorDeArquivosCobranca ObtenhaLeitorDeArquivo()
        {
            // The reader factory comes from a shared instance, while the layout is looked up again
            // on every call.
            var leitoresDeArquivos = LeitoresDeArquivosCobranca.ObtenhaInstancia();
            var layoutsDeCobrancas = new LayoutsDeCobranca();
            ILayoutDeCobranca layoutDeCobranca =
                layoutsDeCobrancas.ObterTodosOsLayouts().FirstOrDefault(c => c.CodigoDoLayout == this.LayoutDeCobranca);
            var baseLeitorDeArquivosCobranca = leitoresDeArquivos.CrieManipuladorDeArquivo(layoutDeCobranca);
            // The reader gets a back-reference to this account, which it uses during reading.
            baseLeitorDeArquivosCobranca.ContaCorrenteCobranca = this;
            return baseLeitorDeArquivosCobranca;
        }

        /// <summary>
        ///     Objetivo deste método retornar o manipulador de gerar arquivo de cobrança.
        /// </summary>
        /// <returns></returns>
        private BaseGerarArquivoRemessaCobranca ObtenhaGeradorDeArquivoDeRemessa()
        {
            // The generator factory is the lazily created RemessaDeCobranca shared instance.
            var remessaDeCobranca = RemessaDeCobranca.ObtenhaInstancia();
            var layoutsDeCobrancas = new LayoutsDeCobranca();
            ILayoutDeCobranca layoutDeCobranca =
                layoutsDeCobrancas.ObterTodosOsLayouts().FirstOrDefault(c => c.CodigoDoLayout == this.LayoutDeCobranca);
            var baseGerarArquivoRemessaCobranca = remessaDeCobranca.CrieManipuladorDeArquivo(layoutDeCobranca);
            baseGerarArquivoRemessaCobranca.ContaCorrenteCobranca = this;
            return baseGerarArquivoRemessaCobranca;
        }

        /// <summary>
        ///     Objetivo deste método retorna o manipulador de boleto de cobrança.
        /// </summary>
        /// <returns></returns>
        private BaseProcessadorDeBoleto ObterBoletoDeCobranca()
        {
            var layoutsDeCobrancas = new LayoutsDeCobranca();
            ILayoutDeCobranca layoutDeCobranca =
                layoutsDeCobrancas.ObterTodosOsLayouts().FirstOrDefault(c => c.CodigoDoLayout == this.LayoutDeCobranca);
            // The processor factory receives this instance, and the handler receives it again as
            // ContaCorrenteCobranca. The single layout is wrapped in a one-item list.
            var boletoDeCobranca = ProcessadorDeBoleto.ObtenhaInstancia(this);
            var baseBoletoDeCobranca =
                boletoDeCobranca.CrieManipuladorDeProcessador(
                    new List<ILayoutBancario> {layoutDeCobranca});
            baseBoletoDeCobranca.ContaCorrenteCobranca = this;
            return baseBoletoDeCobranca;
        }
    }
}
