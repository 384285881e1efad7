/*
 * Builds the record list for a fixed-layout collection remittance file and supplies a FileHelpers
 * MultiRecordEngine that accepts the same three record classes. The list holds one header, then
 * one detail record per entry in ContaCorrenteCobranca.DocumentosCobranca in enumeration order,
 * then one trailer. The detail fields come from the charge document and from account data shared
 * through ContaCorrenteCobranca. Every record draws its sequence number from the counter
 * SequencialRegistroArquivo, so the numbers follow the order in which the records are built.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE
{
    public class RemessaBancoBradescoCob400Cresol : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        private const string NomeBanco = "Bradesco";

        /// <summary>
        /// Holds the last sequence number given out. It is zero on a new instance, and only
        /// ObterSequencialRegistroNoArquivo changes it, always by one.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Cresol()
        {
            LayoutBancario = new BancoBradescoCob400LayoutCresol();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The type list must match the record classes placed in the list by
            // CrieListaDeRegistros, or the engine cannot write them.
            return new MultiRecordEngine(typeof(BancoBradescoCob400HeaderCresol), typeof(BancoBradescoCob400Detalhe1Cresol), typeof(BancoBradescoCob400TrailerCresol));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();

            // The call order fixes the numbering. With three documents the header gets 1, the
            // details get 2 to 4 in document order, and the trailer gets 5.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            BancoBradescoCob400HeaderCresol headerBradesco = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerBradesco);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (DocumentoCobranca documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                BancoBradescoCob400Detalhe1Cresol registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
            }
        }

        private BancoBradescoCob400Detalhe1Cresol ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Agency and account keep only the text before the first hyphen, so "1234-5" becomes
            // "1234", and the account digit is taken from DigitoVerificadorDaConta.
            // DataLimiteDesconto is the due date as ddMMyy when ValorDesconto is above zero, and
            // empty otherwise. EmissaoPapeladoCobranca is "1" when BancoEmiteBoleto is set and "2"
            // when it is not. Building this initializer uses up the next sequence number.
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Cresol
            {
                CodigoCarteira = ContaCorrenteCobranca.Carteira.Codigo,
                AgenciaEmpresa = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                ContaCorrenteEmpresa = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaCorrenteEmpresaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta,
                SeuNumero = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado?.Nome?.NoAccents().NoSimbols().ToUpper(),
                Endereco = ObterEnderecoCompletoSacado(documento).ToUpper(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                EmissaoPapeladoCobranca = documento.BancoEmiteBoleto ? "1" : "2",
                EmitenteBoletoDebitoAutomatico = "N",
                IdentificacaoOcorrencia = ContaCorrenteCobranca.AcaoRemessa
            };
            // These calls run after the initializer. The per-day discount can therefore overwrite
            // DataLimiteDesconto and ValorDesconto set above, and the fine fields are filled only
            // when a matching message exists.
            PreencherDescontoPorDiaDeAntecipacao(registroDetalhe1, documento);
            PreencherMultaPercentual(registroDetalhe1, documento);
            return registroDetalhe1;
        }

        private void PreencherMultaPercentual(BancoBradescoCob400Detalhe1Cresol registroDetalhe1, DocumentoCobranca documento)
        {
            var destenosPermitido = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            // Only the first Multa message meant for the remittance, alone or together with the
            // slip, is used. Later matches are ignored, and a slip-only fine is skipped.
            var multa = documento.Mensagens.FirstOrDefault(c => c.TipoEnum == TipoMensagemEnum.Multa && destenosPermitido.Contains(c.DestinoEnum));
            if (multa == null)
                return;

            registroDetalhe1.CampoDeMulta = "2";
            // The percentage is formatted with two decimals under the current culture and then
            // passed through RemovaSimbolos. For example, 2.5 under a comma culture gives "2,50"
            // before that step.
            registroDetalhe1.PercentualDeMulta = multa.Percentual.ToString("N2").RemovaSimbolos();
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Sends "0" when the bank issues the slip or generates the number, and the remittance
            // action is "01". In every other case it sends the document's NossoNumero passed
            // through NoSimbols.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01" ? 0.ToString() : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDescontoPorDiaDeAntecipacao(BancoBradescoCob400Detalhe1Cresol registroDetalhe1, DocumentoCobranca documento)
        {
            // Applies only when the account enables the per-day discount. The first message whose
            // instruction code equals DescontoValorPorDiaCorrido as an int then supplies the date
            // (ddMMyy) and the value.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao == false)
                return;

            IMensagem mensagemDesconto = documento.Mensagens.FirstOrDefault(c => c.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>());
            if (mensagemDesconto == null)
                return;

            registroDetalhe1.DataLimiteDesconto = mensagemDesconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagemDesconto.Valor;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var cidadeSacado = documento.Sacado?.Cidade?.RemovaAcentos().EmMaisculo();
            var estadoSacado = documento.Sacado.Uf?.RemovaAcentos().EmMaisculo();
            var bairroSacado = documento.Sacado?.BairroDoFavorecido?.RemovaAcentos().EmMaisculo();

            // Produces text such as "RUA X 10, BAIRRO, CIDADE, UF - APTO 2". A null part leaves an
            // empty slot, but its separators stay. For example, with no complement the text ends
            // in " -" after trimming.
            string enderecoCompleto = $"{documento.Sacado.TipoDeEndereco?.NoAccents()?.ToUpper()} " +
                                      $"{documento.Sacado?.Endereco?.NoAccents()?.ToUpper()} " +
                                      $"{documento.Sacado.NumeroDoEndereco?.NoAccents()?.ToUpper()}" +
                                      $", {bairroSacado}" +
                                      $", {cidadeSacado}" +
                                      $", {estadoSacado}" +
                                      $" - {documento.Sacado.ComplementoDoEndereco?.NoAccents()?.ToUpper()}";
            // Trimming removes the leading space left when TipoDeEndereco is null, and the
            // trailing space left when the complement is null.
            enderecoCompleto = enderecoCompleto.Trim();
            enderecoCompleto = enderecoCompleto.TrimStart();
            return enderecoCompleto;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            BancoBradescoCob400TrailerCresol trailerBradesco = ObterTrailer();
            listaDeRegistros.Add(trailerBradesco);
        }

        private BancoBradescoCob400TrailerCresol ObterTrailer()
        {
            var trailerBradesco = new BancoBradescoCob400TrailerCresol
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailerBradesco;
        }

        private BancoBradescoCob400HeaderCresol ObterRegistroHeaderArquivo()
        {
            var headerBradesco = new BancoBradescoCob400HeaderCresol
            {
                NomeDoBanco = NomeBanco,
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                NumeroConvenio = ContaCorrenteCobranca.CodigoConvenio,
                TipoDeServico = "01",
                DataGeracao = DateTime.Now,
                NomeEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                NumeroSequencialRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            return headerBradesco;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Increments before returning, so the first call gives 1 and not 0.
            int sequencial = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = sequencial;
            return sequencial;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Maps CPF to "1" and CNPJ to "2". Every other value falls to "0".
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";

                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";

                default:
                    return "0";
            }
        }
    }
}
