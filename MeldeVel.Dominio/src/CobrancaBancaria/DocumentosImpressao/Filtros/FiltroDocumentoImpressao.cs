/*
 * Mutable data holder with no logic of its own besides constructor defaults and one enum view over
 * an int property. Its properties include date ranges stored as nullable start and end pairs,
 * several lists of codes and identifiers, flags, and references to an EmpresaLocal and a
 * ParametroCobranca.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.FormasDePagamento;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros
{
	public class FiltroDocumentoImpressao
	{
		/// <summary>
		/// Every list starts empty, so callers can add items or iterate without null checks.
		/// Reference properties such as EmpresaLocal, Parametros and the strings are not set here
		/// and stay null.
		/// </summary>
		public FiltroDocumentoImpressao()
		{
			Tipos = new List<int>();
			Processo = ProcessoDoServicoEnum.NaoInformado;
			NumeroDeLinhas = 0;
			DocumentoIds = new List<int>();
			CodigosFilial = new List<int>();
			TiposDaFormaDePagamento = new List<MeiosDaFormaDePagamento>();
			NumerosSerial = new List<int>();
			ModeloNotas = new List<string>();
			ParceirosCodigos = new List<string>();
		}

		public List<int> Tipos { get; set; }
		public EmpresaLocal EmpresaLocal { get; set; }
		public string ParceiroCodigo { get; set; }
		/// <summary>
		/// Each date bound is nullable, so a missing bound is null rather than a sentinel date.
		/// </summary>
		public DateTime? DataDocumentoInicial { get; set; }
		public DateTime? DataDocumentoFinal { get; set; }
		public DateTime? DataLancamentoInicial { get; set; }
		public DateTime? DataLancamentoFinal { get; set; }
		public DateTime? DataVencimentoInicial { get; set; }
		public DateTime? DataVencimentoFinal { get; set; }
		public List<int> DocumentoIds { get; set; }
		public int? NumeroSerial { get; set; }
		public int CodBoletoCriado { get; set; }
		/// <summary>
		/// Has no storage of its own: it casts to and from CodBoletoCriado, so the two always
		/// agree. C# enum casts don't validate, so an int outside SimNaoEnum passes through
		/// unchanged.
		/// </summary>
		public SimNaoEnum BoletoCriado { get => (SimNaoEnum)CodBoletoCriado; set => CodBoletoCriado = (int)value; }
		public ParametroModeloEnum ModeloEnum { get; set; }
		public string FormaDePagamento { get; set; }
		public string Projeto { get; set; }
		public bool ExibirParcelas { get; set; }
		public List<int> CodigosFilial { get; set; }
		public ParametroCobranca Parametros { get; set; }
		public bool ChamadoPeloServico { get; set; }
		public ProcessoDoServicoEnum Processo { get; set; }
		public int NumeroDeLinhas { get; set; }
		public bool EhLancamentoLcm { get; set; }
		public bool NaoExibirParcelaNaoGeradaBoleto { get; set; }
		public string NumeroDaRota { get; set; }
		public bool NaoBuscarSerialNfeNfse { get; set; }
		public string CodMunicipioEnderecoCobranca { get; set; }
		public string CodEstadoEnderecoCobranca { get; set; }
		public List<MeiosDaFormaDePagamento> TiposDaFormaDePagamento { get; set; }
		public List<int> NumerosSerial { get; set; }
		public int CodigoVendendor { get; set; }
		public List<string> ModeloNotas { get; set; }
		public string GrupoDoParceiro { get; set; }
		public bool OrigemRenegociacao { get; set; }
		public List<string> ParceirosCodigos { get; set; }
	}
}
