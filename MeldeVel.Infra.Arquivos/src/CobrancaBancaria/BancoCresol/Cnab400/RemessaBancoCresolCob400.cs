/*
 * Builds a Cresol CNAB 400 remittance: CrieListaDeRegistros collects one header, one detail per
 * document of the collection account and one trailer, and the FileHelpers engine from
 * CrieEngineDeGeracaoDoArquivo writes them using the three matching record types. Every record
 * takes its sequence number from one counter that is incremented before it is returned, so the
 * order in which records are built sets their numbers. Each detail is first filled from the
 * document's own fields, and then the Preencher steps overwrite parts of it from messages aimed at
 * the remittance.
 */
#region UsingFILEHELPERS

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol.Cnab400.Registros;

#endregion

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol.Cnab400
{
    public class RemessaBancoCresolCob400 : BaseGerarArquivoRemessaCobranca
    {
        #region Atributos

        private const int Zero = 0;

        private const string FormatoDaData = "ddMMyy";

        private const string NomeBancoCresol = "CRESOL";

        /// <summary>
        /// Starts at 0 for each instance and is changed only by ObterSequencialRegistroNoArquivo,
        /// so building a second list with the same instance continues the numbering where the first
        /// stopped.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        #endregion

        public RemessaBancoCresolCob400()
        {
            LayoutBancario = new BancoCresolCob400Layout();
        }

        /// <summary>
        /// The engine must know all three record classes, because the list it writes mixes header,
        /// detail and trailer objects.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new(
            typeof(BancoCresolCob400Header),
            typeof(BancoCresolCob400Detalhe),
            typeof(BancoCresolCob400Trailer));

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The order matters: the header is built first so it takes 1, and the trailer last so
            // its number equals the record count; with 3 documents the header is 1, the details 2
            // to 4 and the trailer 5.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var detalhe = ObterRegistroDetalhe(documento);
                listaDeRegistros.Add(detalhe);
            }
        }

        private BancoCresolCob400Detalhe ObterRegistroDetalhe(DocumentoCobranca documento)
        {
            // SequencialArquivo is drawn while this initializer runs, so each detail takes the
            // next number; Instrucao1/2, DataLimiteDesconto, ValorDesconto and ValorJurosDia are
            // only defaults here.
            var registroDetalhe = new BancoCresolCob400Detalhe
            {
                IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento),
                EmitenteBoleto = documento.BancoEmiteBoleto ? TipoEmissaoBoletoCresol.BancoEmiteEProcessaRegistro : TipoEmissaoBoletoCresol.ClienteEmiteBancoProcessaRegistro,
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,// A instrução 1 é utilizada para mensagem de protesto,... 
                Instrucao2 = documento.CodigoInstrucao2,// A instrução 2 é referente aos Dias da instrução1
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
                DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString(FormatoDaData) : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento
            };

            // These run after the initializer, so values taken from messages replace the
            // document's own fields.
            PreencherDesconto(registroDetalhe, documento);
            PreencherMulta(registroDetalhe, documento);
            PreencherJuros(registroDetalhe, documento);
            PreencherProtesto(registroDetalhe, documento);
            PreencherSacadorAvalista(registroDetalhe, documento);

            return registroDetalhe;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            //Caso a solicitação de nosso número for Automatico e o Boleto Emitido pelo banco deverá ir 0
            //em todas as outras situações é enviado o nosso número
            const int processamentoComRegistroCriacao = 1;
            // Sends "0" only when the bank emits the boleto or generates the nosso número and the
            // action is "01" (1 formatted as "00"); with action "02" the document's nosso número
            // is sent even if the bank emits it.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) &&
                   ContaCorrenteCobranca.AcaoRemessa == processamentoComRegistroCriacao.ToString("00") ? 0.ToString() : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto(BancoCresolCob400Detalhe registroDetalhe, DocumentoCobranca documento)
        {
            var tiposMensagem = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Only the first desconto message meant for the remittance, alone or together with the
            // boleto, is used; any others are ignored.
            var desconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && tiposMensagem.Contains(m.DestinoEnum));

            if (desconto == null) return;
            // The per-day bonus field is set only when the account allows discount per day of
            // anticipation and the message's instruction code equals the per-calendar-day discount
            // type; the date and value below are replaced in every case.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && desconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe.DescontoBonificadoDia = desconto.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe.DataLimiteDesconto = desconto.Data.ToString(FormatoDaData);
            registroDetalhe.ValorDesconto = desconto.Valor;
        }

        private void PreencherProtesto(BancoCresolCob400Detalhe registroDetalhe, DocumentoCobranca documento)
        {
            var tiposMensagem = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && tiposMensagem.Contains(x.DestinoEnum));

            // With no protesto message, instruction "07" plus DiasProtesto is sent only for
            // Negativar, otherwise the document's own instructions stay; with a message, "06" and
            // its DiasAplicar are used, two digits, so 5 becomes "05".
            if (protesto == null)
            {
                if (documento.ProtestoNegativacao != TipoProtestoNegativacaoEnum.Negativar) return;

                registroDetalhe.Instrucao1 = "07";
                registroDetalhe.Instrucao2 = documento.DiasProtesto.ToString("00");
            }
            else {
                registroDetalhe.Instrucao1 = "06";
                registroDetalhe.Instrucao2 = protesto.DiasAplicar.ToString("00");
            }
        }

        private void PreencherJuros(BancoCresolCob400Detalhe registroDetalhe, DocumentoCobranca documento)
        {

            var tiposMensagem = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && tiposMensagem.Contains(x.DestinoEnum));

            if (juros == null) return;

            // Replaces the JurosPorDia value set in the initializer.
            registroDetalhe.ValorJurosDia = juros.Valor;
        }

        private void PreencherSacadorAvalista(BancoCresolCob400Detalhe registroDetalhe, DocumentoCobranca documento)
        {
            // Without a sacador name the field is left as the record's default.
            if (documento.SacadorAvalista?.Nome == null) return;

            // The CPF/CNPJ is left-padded with zeros to 15, or becomes 15 zeros when blank, and
            // the upper-cased name follows; digits 12345678909 become 000012345678909 and then the
            // name.
            var cpfCnpjSacador = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ? 0.ToString().PadLeft(15, '0') : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');
            cpfCnpjSacador += documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe.SacadorAvalistaEComplemento = cpfCnpjSacador;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null parts are joined as empty strings, so a missing Sacado or field leaves only its
            // separators; Trim removes them at the ends, but an inner " - " stays when the number
            // or complement is empty.
            var enderecoSacado = new[]
            {
                                documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                                " ",
                                documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                                " ",
                                documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
                                " - ",
                                documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper(),
                                " ",
                                documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()
                            };
            var  endereco= string.Concat(enderecoSacado).Trim();

            endereco = endereco.TrimStart();

            return endereco;
        }

        private void PreencherMulta(BancoCresolCob400Detalhe registroDetalhe, DocumentoCobranca documento)
        {
            // CodigoMulta gets "2" when the message has a positive percentage and "0" otherwise;
            // with no multa message neither field is touched.
            var codigoMulta = 0.ToString();
            var valorMulta = "2";

            var tiposMensagem = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && tiposMensagem.Contains(x.DestinoEnum));

            if (multa == null) return;

            registroDetalhe.PercentualMulta = multa.Percentual;
            registroDetalhe.CodigoMulta = multa.Percentual > decimal.Zero ? valorMulta : codigoMulta;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // Any agency digit after '-' is dropped and the rest padded to 5, so "123-4" becomes
            // "00123".
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-').FirstOrDefault();
            agencia = agencia.PadLeft(5, '0');

            // The carteira always comes from the account, even when the document has its own
            // cedente below.
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var contaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var digitoVerificadorContaCorrente = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            // A document with its own cedente replaces agency and account; "1234-5" gives account
            // "0001234" and digit "5", and an account with no '-' keeps the account's default
            // digit.
            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-').FirstOrDefault()?.PadLeft(5, '0') : agencia;
                var conta = documento.ContaCedente?.Trim();
                var split = !string.IsNullOrEmpty(conta) ? conta.Split('-') : Enumerable.Empty<string>().ToArray();
                digitoVerificadorContaCorrente = split.Length > 1 ? split[1] : digitoVerificadorContaCorrente;
                contaCorrente = split.Length >= 1 ? split[0].NoSimbols().PadLeft(7, '0') : contaCorrente;
            }
            //Primeiro zero fixo, a carteira é fixa em 3 caracteres agencia em 5, conta corrente em 7 e digito conta em 1.
            var identificacaoDaEmpresaNoBanco = 0 + carteira + agencia + contaCorrente + digitoVerificadorContaCorrente;
            // With carteira "009", agency "00123", account "0001234" and digit "5" the result is
            // "00090012300012345", 17 characters.
            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailer = ObterTrailer();
            listaDeRegistros.Add(trailer);
        }

        private BancoCresolCob400Trailer ObterTrailer()
        {
            // Built after all details, so it takes the last and highest sequence number.
            var trailer = new BancoCresolCob400Trailer { SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>() };
            return trailer;
        }

        /// <summary>
        /// The sequence number is drawn when this object is built; since the header is built first,
        /// it gets 1.
        /// </summary>
        private BancoCresolCob400Header ObterRegistroHeaderArquivo() => new()
        {
            Banco = "133",
            Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
            LiteralRemessa = "REMESSA",
            LiteralServico = "COBRANCA",
            TipoDeServico = "01",
            Convenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
            NomeDoBanco = NomeBancoCresol,
            SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
        };

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment, so the first call returns 1, not 0.
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Any type other than Cnpj or Cpf maps to NaoInformado; the caller turns the returned
            // text into an int for the detail.
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return TipoInscriacaoBancoCresol.Cnpj;
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return TipoInscriacaoBancoCresol.Cpf;
                default:
                    return TipoInscriacaoBancoCresol.NaoInformado;
            }
        }
    }
}
