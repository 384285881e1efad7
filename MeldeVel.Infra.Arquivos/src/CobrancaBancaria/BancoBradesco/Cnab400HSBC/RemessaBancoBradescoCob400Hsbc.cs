/*
 * Builds an HSBC-layout CNAB 400 remittance as an ordered list of one header, one detail per
 * collection document and one trailer, which a FileHelpers MultiRecordEngine writes using those
 * three record types. A private counter numbers the records as they are built. Because
 * CrieListaDeRegistros builds header, details and trailer in that order, the numbers match file
 * position: header 1, details 2 to n+1, trailer n+2. Detail fields come from the account's
 * cedente, conta and carteira, and from each document's sacado, messages and sacador avalista.
 * Only this class touches the counter, and it is never reset, so a second call on the same
 * instance keeps counting from where the first stopped.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400HSBC.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400HSBC
{
    public class RemessaBancoBradescoCob400Hsbc : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Shared record counter for header, details and trailer; it starts at 0 and is advanced
        /// only through ObterSequencialRegistroNoArquivo.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        public RemessaBancoBradescoCob400Hsbc ()
        {
            LayoutBancario = new BancoBradescoCob400LayoutHsbc();
        }

        /// <summary>
        /// The record types listed here must cover every object type that CrieListaDeRegistros
        /// adds, or the engine cannot write the list.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(BancoBradescoCob400HeaderHsbc),
                                       typeof(BancoBradescoCob400Detalhe1Hsbc),
                                       typeof(BancoBradescoCob400TrailerHsbc));
        }

        /// <summary>
        /// The call order fixes the sequence numbers, because each record takes the next counter
        /// value while it is built.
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
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Details follow the order of DocumentosCobranca; with no documents the file holds
            // only the header (sequence 1) and the trailer (sequence 2).
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
            }
        }

        /// <summary>
        /// Conta joins the account number and its check digit, each passed through RemovaSimbolos;
        /// fields set after the initializer can be overwritten by the Preencher steps that follow.
        /// </summary>
        private BancoBradescoCob400Detalhe1Hsbc ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Hsbc
            {
                TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),

                NumeroInscricaoEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                Carteira = ContaCorrenteCobranca.Carteira.Codigo,
                TipoCarteira = ContaCorrenteCobranca.Carteira.Tipo,

                
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.RemovaSimbolos(),
                Conta =  ContaCorrenteCobranca.ContaCedente.NumeroDaConta.RemovaSimbolos() +
                         ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.RemovaSimbolos(),
                Aceite = documento.Aceito,
                SeuNumero = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricaoSacador(documento.Sacado.TipoDeInscricao),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado?.Nome?.NoAccents().NoSimbols().ToUpper()
            };

            // The address is assembled by ObterEnderecoCompletoSacado and uppercased as a whole.
            registroDetalhe1.Endereco = ObterEnderecoCompletoSacado(documento).ToUpper();
            registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            registroDetalhe1.Cidade = documento.Sacado?.Cidade?.RemovaAcentos().ToUpper();
            registroDetalhe1.Uf = documento.Sacado.Uf?.RemovaAcentos().ToUpper();
            registroDetalhe1.Bairro = documento.Sacado?.BairroDoFavorecido?.RemovaAcentos().ToUpper();
            // The due date becomes the discount deadline only when a discount value exists;
            // otherwise the field is empty.
            registroDetalhe1.DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            registroDetalhe1.Especie = documento.TipoDocumento;
            // The sequence is taken here, so the first document gets 2 and the rest follow
            // document order.
            registroDetalhe1.SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString();
            registroDetalhe1.Intrucao1 = documento.Instrucao1;
            registroDetalhe1.Intrucao2 = documento.Instrucao2;
            registroDetalhe1.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;

            var detalhe = registroDetalhe1;

            // These run last because they may replace DataLimiteDesconto, ValorDesconto,
            // ValorJuros and SacadorAvalistar set above.
            PreencherDescontoPorDiaDeAntecipacao(detalhe, documento);
            PreencherJurosDiaDeAtraso(detalhe, documento);
            PreencherSacadoAvalista(detalhe, documento);

            return detalhe;
        }

        /// <summary>
        /// Leaves the field untouched when there is no avalista name; otherwise it writes 15
        /// zero-padded document digits and then the uppercased name, e.g. digits 12345678901 and
        /// name NOME give 000012345678901NOME. An empty document gives 15 zeros.
        /// </summary>
        private void PreencherSacadoAvalista(BancoBradescoCob400Detalhe1Hsbc registroDetalhe1, DocumentoCobranca documento)
        {
            if (documento.SacadorAvalista?.Nome == null)
                return;

            var sacadorAvalista = (string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ?
                        0.ToString().PadLeft(15, '0')
                        : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0')) +
                        documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistar = sacadorAvalista;
        }

        /// <summary>
        /// Uses only the first Juros message meant for both boleto and remessa, or for remessa
        /// alone; with no such message ValorJuros keeps its default.
        /// </summary>
        private void PreencherJurosDiaDeAtraso(BancoBradescoCob400Detalhe1Hsbc registroDetalhe1, DocumentoCobranca documento)
        {
            var listaDeTiposDestino = new List<DestinoMensagenEnum>()
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros &&
                                                                listaDeTiposDestino.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            registroDetalhe1.ValorJuros = mensagem.Valor;
        }

        /// <summary>
        /// Maps CNPJ to "2" and CPF to "1"; any other inscription type yields "0".
        /// </summary>
        private string ObterTipoDeInscricaoSacador(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            switch (tipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
            }

            return "0";
        }

        /// <summary>
        /// For a new entry (AcaoRemessa "01") where the bank issues the boleto or generates the
        /// number, it sends "0". Otherwise it drops symbols and leading zeros, e.g. "00012345"
        /// becomes "12345", and an all-zero value becomes empty.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            if (((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) &&
                ContaCorrenteCobranca.AcaoRemessa == "01"))
                return Zero.ToString();

            return documento.NossoNumero.NoSimbols().TrimStart(new char[] { '0' });

        }

        /// <summary>
        /// Only applies when the account has the per-day early-payment discount flag set and a
        /// message carries the DescontoValorPorDiaCorrido instruction code; that message's date and
        /// value then replace the discount set from the due date.
        /// </summary>
        private void PreencherDescontoPorDiaDeAntecipacao(BancoBradescoCob400Detalhe1Hsbc registroDetalhe1,
            DocumentoCobranca documento)
        {
            if (!ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao)
                return;

            var mensagem = documento.Mensagens.FirstOrDefault(c => c.CodigoInstrucao.To<int>() ==
                                                                TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>());

            if (mensagem == null)
                return;

            registroDetalhe1.DataLimiteDesconto = mensagem.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagem.Valor;
        }

        /// <summary>
        /// Null parts become empty, but the separators stay; Trim removes only outer spaces, so
        /// "RUA", "A", "10" and a null complement give "RUA A, 10 -".
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var enderecoCompleto = string.Concat(new[] {
                                             documento.Sacado.TipoDeEndereco?.NoAccents()?.ToUpper(),
                                             " ",
                                             documento.Sacado?.Endereco?.NoAccents()?.ToUpper(),
                                             ", ",
                                             documento.Sacado.NumeroDoEndereco?.NoAccents()?.ToUpper(),
                                             " - ",
                                             documento.Sacado.ComplementoDoEndereco?.NoAccents()?.ToUpper(),
                                         }).Trim();

            enderecoCompleto = enderecoCompleto.TrimStart(Array.Empty<char>());

            return enderecoCompleto;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// Built after all details, so its sequence equals the total record count, e.g. 3 documents
        /// give 5.
        /// </summary>
        private BancoBradescoCob400TrailerHsbc ObterTrailer()
        {
            var bancoBradescoCob400Rodape = new BancoBradescoCob400TrailerHsbc
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return bancoBradescoCob400Rodape;
        }

        /// <summary>
        /// Built first, so it takes sequence 1; Agencia keeps only the text before the first '-'
        /// and DataGeracao is today's date in ddMMyy.
        /// </summary>
        private BancoBradescoCob400HeaderHsbc ObterRegistroHeaderArquivo()
        {
            return new BancoBradescoCob400HeaderHsbc
            {
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString(),
                NomeEmpresa = ContaCorrenteCobranca.Cedente.Nome.EmMaisculo().RemovaAcentos(),
                Banco = "269",
                NomeBanco = "HSBC BANCO",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Cedente = ContaCorrenteCobranca.CodigoConvenio.Trim(),
                DataGeracao = DateTime.Today.ToString("ddMMyy")
            };
        }

        /// <summary>
        /// Pre-increment, so each call returns the new value, starting at 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Same mapping as ObterTipoDeInscricaoSacador, applied to the cedente.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
            }

            return "0";
        }
    }

}
