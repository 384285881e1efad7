/*
 * Builds a Banco Guanabara CNAB400 remittance for carteira 021 as a list of record objects that a
 * FileHelpers MultiRecordEngine writes out. CrieListaDeRegistros adds one header, then one
 * Detalhe1 per document in ContaCorrenteCobranca.DocumentosCobranca, then one trailer. A private
 * counter hands out sequential record numbers in the order records are built, so the header,
 * details and trailer must be built in that order. Each detail copies account, payer, value and
 * date data from the document. Juros and multa messages then fill or override fields, and
 * documents flagged CendenteDifBoleto get their own bank, account and agency.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Carteira021
{
    public class RemessaBancoGuanabaraCob400Carteira021 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Starts at zero and only increases through ObterSequencialRegistroNoArquivo; nothing in
        /// this class resets it, so numbering continues across calls on the same instance.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Each generator instance builds its own carteira 021 layout object.
        /// </summary>
        public RemessaBancoGuanabaraCob400Carteira021() =>
            LayoutBancario = new BancoGuanabaraCob400Carteira021Layout();

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine(
                typeof(BancoGuanabaraCob400Header),
                typeof(BancoGuanabaraCob400Detalhe1),
                typeof(BancoGuanabaraCob400Detalhe5),
                typeof(BancoGuanabaraCob400Trailer)
            );

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The order matters because the header must take sequence 1 and the trailer the last
            // number. For example, with 3 documents the header gets 1, the details get 2 to 4 and
            // the trailer gets 5.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        #region Header

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var ultimoHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(ultimoHeader);
        }

        #endregion

        #region Registro

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Produces one Detalhe1 per document, in the collection's enumeration order. An empty
            // collection yields only a header and a trailer, numbered 1 and 2.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
            }
        }

        /// <summary>
        ///     REM_DETALHE
        /// </summary>
        /// <returns></returns>
        private BancoGuanabaraCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Fields start from the cedente account and the document. ValorJurosDia gets
            // JurosPorDia here but PreencherJuros may overwrite it, and Agencia, Conta and
            // BancoCobranca may be replaced below. DataLimiteDesconto reuses the due date as
            // ddMMyy only when ValorDesconto is above zero and is otherwise empty.
            // SequencialArquivo draws the next number while the initializer runs.
            var registroDetalhe1 = new BancoGuanabaraCob400Detalhe1
            {
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia,
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta,
                BancoCobranca = ContaCorrenteCobranca.BancoNumero,
                TipoInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao).To<int>(),
                InscricaoEmpresa = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols(),
                Aceite = documento.Aceito,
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
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().ToUpper().NoSimbols(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                Cidade = documento.Sacado.Cidade.NoAccents().ToUpper().NoSimbols(),
                Estado = documento.Sacado.Uf.ToUpper(),
                DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),

                ValorJurosDia = documento.JurosPorDia,

                ValorAbatimento = documento.ValorAbatimento,

                NumeroDaCarteira = documento.Carteira,
                ParametroMovimento = ContaCorrenteCobranca.OutrasInformacoes1,
                AgenciaCobradora = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.NoSimbols()
            };

            // Multa is filled after juros. Both read only messages whose destination is
            // BoletoERemessa or Remessa.
            PreencherJuros(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);

            // Without the flag, the detail keeps the cedente account taken from
            // ContaCorrenteCobranca.
            if (!documento.CendenteDifBoleto)
                return registroDetalhe1;

            // With CendenteDifBoleto set, the bank, account and agency come from the document
            // instead. The agency keeps only the text before the first hyphen, so "1234-5" becomes
            // "1234", and a value without a hyphen is kept whole.
            registroDetalhe1.BancoCobranca = ContaCorrenteCobranca.Banco;
            registroDetalhe1.Conta = documento.ContaCedente.NoSimbols();
            registroDetalhe1.Agencia = documento.AgenciaCedente.Split('-')[0];

            return registroDetalhe1;
        }

        /// <summary>
        /// Returns "0" when the bank issues the boleto or generates the nosso número and the
        /// remittance action is "01". Otherwise it returns the document's own nosso número with
        /// symbols removed.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) &&
                ContaCorrenteCobranca.AcaoRemessa == "01")
            {
                return 0.ToString();
            }

            return documento.NossoNumero.NoSimbols();
        }

        /// <summary>
        /// Only the first matching Juros message counts, and its Valor replaces JurosPorDia. With
        /// no such message, JurosPorDia stays.
        /// </summary>
        private void PreencherJuros(BancoGuanabaraCob400Detalhe1 registroDetalhe1,
            DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var jurosMensagem = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (jurosMensagem == null)
                return;

            registroDetalhe1.ValorJurosDia = jurosMensagem.Valor;
        }

        /// <summary>
        /// Joins type, street, number and complement as "type street, number - complement", then
        /// trims the ends. For example, "Rua", "A", "10" and a null complement give "Rua A, 10 -".
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento) =>
            ($"{documento.Sacado.TipoDeEndereco?.NoAccents()} " +
            $"{documento.Sacado?.Endereco?.NoAccents()}, " +
            $"{documento.Sacado.NumeroDoEndereco?.NoAccents()} - " +
            $"{documento.Sacado.ComplementoDoEndereco?.NoAccents()}").Trim().TrimStart();

        private void PreencherMulta(BancoGuanabaraCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            const string semMultaILimitada = "0";
            const string percentualMultaFixada = "2";
            const string valorMultaFixada = "1";

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var multaMensagem = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multaMensagem == null)
                return;

            // Percentual takes priority over Valor. Percentual 2 with Valor 5 gives code "2" and
            // 2; Percentual 0 with Valor 5 gives code "1" and 5; both zero give code "0" and 0.
            // Only the first matching Multa message is used, and with none the multa fields are
            // left untouched.
            var codigoDamulta = multaMensagem.Percentual > 0
                ? percentualMultaFixada
                : multaMensagem.Valor > 0
                    ? valorMultaFixada
                    : semMultaILimitada;

            var valorDoPercentualDaMulta = multaMensagem.Percentual > 0
                ? multaMensagem.Percentual
                : multaMensagem.Valor > 0
                    ? multaMensagem.Valor
                    : 0;

            registroDetalhe1.ValorOuPercentualMulta = valorDoPercentualDaMulta;
            registroDetalhe1.CodigoMulta = codigoDamulta;
        }

        #endregion

        #region Trailler

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var ultimoTrailler = ObterTrailer();
            listaDeRegistros.Add(ultimoTrailler);
        }


        /// <summary>
        /// Records are numbered from 1 in order, so the trailer's number equals the total record
        /// count including the trailer itself.
        /// </summary>
        private BancoGuanabaraCob400Trailer ObterTrailer()
        {
            var trailer = new BancoGuanabaraCob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailer;
        }

        #endregion

        #region Auxiliar

        /// <summary>
        /// CrieListaDeRegistros builds the header first, so on a fresh instance it takes sequence
        /// 1. DataGeracao is the local machine's current date.
        /// </summary>
        private BancoGuanabaraCob400Header ObterRegistroHeaderArquivo() =>
            new BancoGuanabaraCob400Header
            {
                Banco = "612",
                Operacao = ((int)EnumTipoDeArquivo.Remessa).To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia,
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta,
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "GUANABARA",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

        /// <summary>
        /// Uses pre-increment, so the first call returns 1, not 0.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        /// <summary>
        /// Maps CNPJ to "2", CPF to "1" and any other value to "0"; callers convert the result to
        /// int.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return "2";

                case EnumTipoDeInscricaoGenerico.Cpf: return "1";

                default: return "0";
            }
        }

        #endregion
    }
}
