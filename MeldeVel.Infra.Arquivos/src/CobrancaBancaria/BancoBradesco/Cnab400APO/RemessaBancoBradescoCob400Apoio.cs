/*
 * Builds the records of a CNAB 400 remittance file: one header, one detail record per collection
 * document of ContaCorrenteCobranca, then one trailer, in that order, as objects for a FileHelpers
 * MultiRecordEngine to write. All three record kinds draw their sequence number from one shared
 * counter, so the order in which CrieListaDeRegistros adds them sets the numbering. Detail fields
 * come from the cedente and from each document's sacado, with text cleaned and upper-cased. A
 * per-day early-payment discount from the document's messages can replace the document's own
 * discount date and value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400APO.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400APO
{
    public class RemessaBancoBradescoCob400Apoio : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Running record counter shared by header, details and trailer; each call to
        /// ObterSequencialRegistroNoArquivo raises it by one, and it starts at zero for a new
        /// instance.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Apoio()
        {
            LayoutBancario = new BancoBradescoCob400LayoutApoio();
        }

        /// <summary>
        /// No record selector is given because when writing, each object's own type picks its
        /// layout.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                typeof (BancoBradescoCob400HeaderApoio),
                typeof (BancoBradescoCob400Detalhe1Apoio),
                typeof (BancoBradescoCob400TrailerApoio)
                );
        }

        /// <summary>
        /// Header, details and trailer must be built in this order so they take sequence numbers in
        /// file order: with three documents the header gets 1, the details 2, 3 and 4, and the
        /// trailer 5.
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
            foreach (DocumentoCobranca documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
            }
        }

        private BancoBradescoCob400Detalhe1Apoio ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // NumeroNotaFiscal keeps the text before the first underscore ("123_4" gives "123", no
            // underscore keeps the whole value); the discount date is the due date as
            // day-month-two-digit-year only when ValorDesconto is above zero, otherwise empty.
            var registroDetalhe1 =
                new BancoBradescoCob400Detalhe1Apoio
                {
                    TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                    NumeroInscricaoEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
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
                    Cidade = documento.Sacado?.Cidade?.RemovaAcentos().ToUpper(),
                    Uf = documento.Sacado.Uf?.RemovaAcentos().ToUpper(),
                    Bairro = documento.Sacado?.BairroDoFavorecido?.RemovaAcentos().ToUpper(),

                    DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                    ValorDesconto = documento.ValorDesconto,
                    Especie = documento.TipoDocumento,
                    SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                    NumeroNotaFiscal = documento.NumeroDocumento.Split('_')[0],
                    TelefonePagador = documento.Sacado?.Telefone
                };

            // Runs after the initializer so that a matching per-day discount message can overwrite
            // the discount date and value set above.
            PreencherDescontoPorDiaDeAntecipacao(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        /// <summary>
        /// Sends "0" when the bank issues the slip or generates the number and the remittance
        /// action is "01"; in every other case the document's own number is sent without symbols.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            return (documento.BancoEmiteBoleto ||
                    documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01"
                ? Zero.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDescontoPorDiaDeAntecipacao(BancoBradescoCob400Detalhe1Apoio registroDetalhe1,
            DocumentoCobranca documento)
        {
            // With the account flag off, the detail keeps the discount taken from the document
            // itself.
            if (!ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao)
                return;

            // Only the first message whose instruction code equals the per-calendar-day discount
            // code is used; its date and value become the discount limit and amount.
            var mensagem = documento.Mensagens.FirstOrDefault(
                c => c.CodigoInstrucao.To<int>() ==
                     TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>());

            if (mensagem == null)
                return;

            registroDetalhe1.DataLimiteDesconto = mensagem.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagem.Valor;
        }

        /// <summary>
        /// Joins address type, street, number and complement with fixed separators; string.Concat
        /// treats null parts as empty, so the separators remain even when a part is missing.
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var endereco = string.Concat(new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents()?.ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents()?.ToUpper(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents()?.ToUpper(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents()?.ToUpper()
            }).Trim();

            endereco = endereco.TrimStart();

            return endereco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailer = ObterTrailer();
            listaDeRegistros.Add(trailer);
        }

        /// <summary>
        /// Called last, so its sequence number is the total record count, header and trailer
        /// included.
        /// </summary>
        private BancoBradescoCob400TrailerApoio ObterTrailer()
        {
            var registro = new BancoBradescoCob400TrailerApoio
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return registro;
        }

        /// <summary>
        /// Fixed literals identify the file as a remittance; when built first, the header takes
        /// sequence number 1.
        /// </summary>
        private BancoBradescoCob400HeaderApoio ObterRegistroHeaderArquivo()
        {
            var header =
                new BancoBradescoCob400HeaderApoio
                {
                    Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                    LiteralRemessa = "REMESSA",
                    LiteralServico = "FACTORCLIENTE",
                    TipoDeServico = "01",
                    IdentEmpresa = "EJS",
                    SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
                };
            return header;
        }

        /// <summary>
        /// Increments before returning, so the first number handed out is 1, not 0.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            var sequencial = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = sequencial;
            return sequencial;
        }

        /// <summary>
        /// Maps the generic inscription type for both cedente and sacado: CNPJ to "2", CPF to "1",
        /// any other value to "0".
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
