/*
 * Two actions for the goods management section (21001), each working on its own data context that
 * lives as long as the action. The recovery action fills a modal reader dialog with serial numbers
 * of resources linked to assets in alarm and with every resource of type -57. It then clears the
 * alarm date of the assets whose serials the dialog returns as recovered. The removal action hands
 * its context to a dialog and deletes each chosen asset with its resource links, resources and
 * history records in a single submit.
 */
using BD;

using PAComun;

using PGNucleo;

using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Drawing;
using System.Linq;

namespace Modulo_GestionBienes
{
	/// <summary>
	/// Marcar bienes en alarma como recuperados
	/// </summary>
	public class Accion_BienRecuperado : PGAccionApartado
	{
		/// <summary>ID Apartado. 21001 (Gestion_Bienes)</summary>
		public override int IDApartado { get { return 21001; } }

		/// <summary>Titulo</summary>
		public override string Nombre { get { return Properties.Resources.Accion_RecuperarBienes; } }

		/// <summary>Descripción</summary>
		public override string Descripcion { get { return Properties.Resources.Accion_RecuperarBienes_D; } }

		/// <summary>Grupo</summary>
		public override string Grupo { get { return Properties.Resources.ApartadoBienes; } }

		/// <summary>Requiere ID</summary>
		public override bool RequiereIDEntidad { get { return false; } }

		/// <summary>Modifica datos</summary>
		public override bool ModificaDatos => true;

		/// <summary>Posición</summary>
		public override int Posicion => 1;

		/// <summary>Icono representativo</summary>
		public override Image Imagen => ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Apartado_GestionBienes, PGTipoIcono.Tarea, TamañoImagenPorDefecto);

		/// <summary>Ejecutar</summary>
		public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
		{
			using (BDDataContext dc = new BDDataContext())
			{
				using (FRecuperar frm = new FRecuperar())
				{
					// An asset counts as in alarm whenever FechaEnAlarma is set; the list is
					// materialized so the later projections run in memory.
					List<ACT_Activo> encendidos = dc.ACT_Activos.Where(x => x.FechaEnAlarma != null).ToList();
					// Assets with no linked resources are dropped, and each remaining asset adds
					// one serial per linked resource, so an asset with two resources gives two
					// entries.
					frm.ListaTagsEnAlarma = encendidos.Where(x => x.ACT_Activo_Recursos.Count > 0).SelectMany(x =>
					{
						return x.ACT_Activo_Recursos.Select(ar => ar.REC_Recurso.NSerie);
					}).ToList();
					frm.ListaTags = dc.REC_Recursos.Where(x => x.IDTipoRecurso == -57).Select(x => x.NSerie).ToList();
					using (PGDialogoModal dialogo = new PGDialogoModal())
					{
						bool resultado = dialogo.Mostrar(Properties.Resources.RecuperarBienesEnAlarma, "", frm);
						// Called before the result is checked, so reading stops whether the dialog
						// was accepted or cancelled.
						frm.FinalizarLectura();
						if (!resultado)
						{
							return;
						}

						try
						{
							foreach (string tag in frm.Recuperados)
							{
								// A serial with no matching resource gives null and is skipped.
								REC_Recurso r = dc.REC_Recursos.FirstOrDefault(x => x.NSerie == tag);
								if (r != null)
								{
									// Goes from the resource through its single asset link, so
									// clearing the date takes that asset out of the alarm query on
									// the next run.
									r.ACT_Activo_Recurso.ACT_Activo.FechaEnAlarma = null;
								}
							}
							// ContinueOnConflict tries every pending update and collects all
							// conflicts before throwing.
							dc.SubmitChanges(ConflictMode.ContinueOnConflict);
						}
						catch (ChangeConflictException)
						{
							foreach (ObjectChangeConflict occ in dc.ChangeConflicts)
							{
								// KeepChanges keeps the local null dates while refreshing the
								// other values from the database; the retry then stops at the
								// first new conflict, and an exception there is not caught by the
								// catch below.
								occ.Resolve(RefreshMode.KeepChanges);
							}
							dc.SubmitChanges(ConflictMode.FailOnFirstConflict);
						}
						catch (Exception)
						{
							// Any other failure leaves the changes unsaved, and the user is asked
							// to close and retry.
							PGMessageBox.Error("Se ha producido un error al marcar el bien como recuperado. Cierre la ventana y vuelva a intentarlo");
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Dar de baja bienes
	/// </summary>
	public class Accion_BienBaja : PGAccionApartado
	{
		/// <summary>ID Apartado. 21001 (Gestion_Bienes)</summary>
		public override int IDApartado { get { return 21001; } }

		/// <summary>Titulo</summary>
		public override string Nombre { get { return Properties.Resources.Accion_RetirarBienes; } }

		/// <summary>Descripción</summary>
		public override string Descripcion { get { return Properties.Resources.Accion_RetirarBienes_D; } }

		/// <summary>Grupo</summary>
		public override string Grupo { get { return Properties.Resources.ApartadoBienes; } }

		/// <summary>Requiere ID</summary>
		public override bool RequiereIDEntidad { get { return false; } }

		/// <summary>Modifica datos</summary>
		public override bool ModificaDatos => true;

		/// <summary>Posición</summary>
		public override int Posicion => 2;

		/// <summary>Icono representativo</summary>
		public override Image Imagen => ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Apartado_GestionBienes, PGTipoIcono.Acciones, TamañoImagenPorDefecto);

		/// <summary>Ejecutar</summary>
		public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
		{
			using (BDDataContext dc = new BDDataContext())
			{
				using (FBaja frm = new FBaja())
				{
					// The dialog works on this same context, so entities it loads are tracked by
					// the context that later deletes them.
					frm.DC = dc;
					using (PGDialogoModal dialogo = new PGDialogoModal())
					{
						bool resultado = dialogo.Mostrar(Properties.Resources.BajaBienesEnAlarma, "", frm);

						if (resultado)
						{
							// Reads the dialog controls into IDBajas, and only after the dialog
							// was accepted.
							frm.LeerDatosDeControles();

							// Eliminar los bienes dados de baja con sus recursos e históricos
							foreach (int idActivo in frm.IDBajas)
							{
								ACT_Activo ac = dc.ACT_Activos.FirstOrDefault(x => x.ID == idActivo);
								if (ac == null)
								{
									continue;
								}
								// Links and their resources are queued for deletion together with
								// history and the asset, so one SubmitChanges removes the whole
								// set.
								if (ac.ACT_Activo_Recursos.Count > 0)
								{
									dc.ACT_Activo_Recursos.DeleteAllOnSubmit(ac.ACT_Activo_Recursos);
									dc.REC_Recursos.DeleteAllOnSubmit(ac.ACT_Activo_Recursos.Select(x => x.REC_Recurso));
								}
								dc.ACT_Historicos.DeleteAllOnSubmit(ac.ACT_Historicos);
								dc.ACT_Activos.DeleteOnSubmit(ac);
							}
							dc.SubmitChanges();

							// The reported count is IDBajas.Count, which includes IDs skipped
							// because no asset was found.
							if (frm.IDBajas.Count > 0)
							{
								PGMessageBox.Avisar(string.Format(Properties.Resources.BienesDadosDeBaja,frm.IDBajas.Count));
							}
						}
					}
				}
			}
		}
	}
}
