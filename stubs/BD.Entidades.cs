// Stand-in for the host database's entity classes (BD), written as LINQ to SQL's generated code
// keeps them: EntitySets with attach/detach handlers, EntityRef setters that keep both ends and the
// foreign key in step.
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace BD {
  static class Asociacion {
    /// <summary>
    /// The setter of an EntityRef: detaches this entity from the old parent's set, attaches it to
    /// the new one and writes the foreign key.
    /// </summary>
    internal static void Asignar<P, H>(ref EntityRef<P> referencia, P valor, H hijo, Func<P, EntitySet<H>> conjunto, Action<P> clave) where P : class where H : class {
      // Designer-generated association setters raise PropertyChanging before they detach the old
      // parent, and raise PropertyChanged with the association's name after they write the key.
      // This helper raises neither, so a change made through it is found only by comparing against
      // the DataContext's copy.
      P anterior = referencia.Entity;
      if (anterior != valor || !referencia.HasLoadedOrAssignedValue) {
        if (anterior != null) {
          referencia.Entity = null;
          conjunto?.Invoke(anterior).Remove(hijo);
        }
        referencia.Entity = valor;
        if (valor != null)
          conjunto?.Invoke(valor).Add(hijo);
        clave(valor);
      }
    }

    /// <summary>The setter of a foreign key column, refused once its EntityRef holds an entity.</summary>
    internal static void Clave<P, T>(ref T campo, T valor, EntityRef<P> referencia) where P : class {
      // Unlike the column setters that LINQ to SQL's designer generates, this setter writes the
      // field with no notice. The generated ones call the partial OnXChanging hook and raise
      // PropertyChanging before the write, and raise PropertyChanged and call OnXChanged after it.
      // These entities also implement neither INotifyPropertyChanging nor INotifyPropertyChanged,
      // so a DataContext that tracks them keeps a copy of each one's values to find changes,
      // instead of being told of them.
      if (!Equals(campo, valor)) {
        if (referencia.HasLoadedOrAssignedValue)
          throw new ForeignKeyReferenceAlreadyHasValueException();
        campo = valor;
      }
    }
  }

  [Table(Name = "ACT_Activo")]
  public partial class ACT_Activo {
    int _IDTipo;
    int? _IDPerfil;
    EntityRef<ACT_Tipo> _ACT_Tipo;
    EntityRef<ACT_Perfil> _ACT_Perfil;
    EntityRef<ACT_ActivoDescripcion> _ACT_ActivoDescripcion;
    EntitySet<ACT_Activo_Recurso> _ACT_Activo_Recursos;
    EntitySet<ACT_Historico> _ACT_Historicos;

    public ACT_Activo() {
      _ACT_Activo_Recursos = new EntitySet<ACT_Activo_Recurso>(x => x.ACT_Activo = this, x => x.ACT_Activo = null);
      _ACT_Historicos = new EntitySet<ACT_Historico>(x => x.ACT_Activo = this, x => x.ACT_Activo = null);
    }

    [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)] public int ID { get; set; }
    [Column] public DateTime Fecha { get; set; }
    [Column(Storage = "_IDTipo")] public int IDTipo { get { return _IDTipo; } set { Asociacion.Clave(ref _IDTipo, value, _ACT_Tipo); } }
    [Column(Storage = "_IDPerfil")] public int? IDPerfil { get { return _IDPerfil; } set { Asociacion.Clave(ref _IDPerfil, value, _ACT_Perfil); } }
    [Column] public int IDUsuario { get; set; }
    [Column] public string Descripcion { get; set; }
    [Column] public DateTime? FechaEnAlarma { get; set; }

    [Association(Storage = "_ACT_Tipo", ThisKey = "IDTipo", OtherKey = "ID", IsForeignKey = true)]
    public ACT_Tipo ACT_Tipo {
      get { return _ACT_Tipo.Entity; }
      set { Asociacion.Asignar(ref _ACT_Tipo, value, this, x => x.ACT_Activos, x => _IDTipo = x?.ID ?? default(int)); }
    }

    [Association(Storage = "_ACT_Perfil", ThisKey = "IDPerfil", OtherKey = "ID", IsForeignKey = true)]
    public ACT_Perfil ACT_Perfil {
      get { return _ACT_Perfil.Entity; }
      set { Asociacion.Asignar(ref _ACT_Perfil, value, this, null, x => _IDPerfil = x?.ID); }
    }

    [Association(Storage = "_ACT_ActivoDescripcion", ThisKey = "ID", OtherKey = "IDActivo", IsUnique = true, IsForeignKey = false)]
    public ACT_ActivoDescripcion ACT_ActivoDescripcion {
      get { return _ACT_ActivoDescripcion.Entity; }
      set {
        ACT_ActivoDescripcion anterior = _ACT_ActivoDescripcion.Entity;
        if (anterior != value || !_ACT_ActivoDescripcion.HasLoadedOrAssignedValue) {
          if (anterior != null) {
            _ACT_ActivoDescripcion.Entity = null;
            anterior.ACT_Activo = null;
          }
          _ACT_ActivoDescripcion.Entity = value;
          if (value != null)
            value.ACT_Activo = this;
        }
      }
    }

    [Association(Storage = "_ACT_Activo_Recursos", ThisKey = "ID", OtherKey = "IDActivo")]
    public EntitySet<ACT_Activo_Recurso> ACT_Activo_Recursos { get { return _ACT_Activo_Recursos; } set { _ACT_Activo_Recursos.Assign(value); } }

    [Association(Storage = "_ACT_Historicos", ThisKey = "ID", OtherKey = "IDActivo")]
    public EntitySet<ACT_Historico> ACT_Historicos { get { return _ACT_Historicos; } set { _ACT_Historicos.Assign(value); } }
  }

  [Table(Name = "ACT_ActivoDescripcion")]
  public partial class ACT_ActivoDescripcion {
    int _IDActivo, _IDColor, _IDTamano;
    EntityRef<ACT_Activo> _ACT_Activo;
    EntityRef<ACT_Color> _ACT_Color;
    EntityRef<ACT_Tamano> _ACT_Tamano;

    [Column(Storage = "_IDActivo", IsPrimaryKey = true)] public int IDActivo { get { return _IDActivo; } set { Asociacion.Clave(ref _IDActivo, value, _ACT_Activo); } }
    [Column(Storage = "_IDColor")] public int IDColor { get { return _IDColor; } set { Asociacion.Clave(ref _IDColor, value, _ACT_Color); } }
    [Column(Storage = "_IDTamano")] public int IDTamano { get { return _IDTamano; } set { Asociacion.Clave(ref _IDTamano, value, _ACT_Tamano); } }

    [Association(Storage = "_ACT_Activo", ThisKey = "IDActivo", OtherKey = "ID", IsForeignKey = true)]
    public ACT_Activo ACT_Activo {
      get { return _ACT_Activo.Entity; }
      set {
        ACT_Activo anterior = _ACT_Activo.Entity;
        if (anterior != value || !_ACT_Activo.HasLoadedOrAssignedValue) {
          if (anterior != null) {
            _ACT_Activo.Entity = null;
            anterior.ACT_ActivoDescripcion = null;
          }
          _ACT_Activo.Entity = value;
          if (value != null)
            value.ACT_ActivoDescripcion = this;
          _IDActivo = value?.ID ?? default(int);
        }
      }
    }

    [Association(Storage = "_ACT_Color", ThisKey = "IDColor", OtherKey = "ID", IsForeignKey = true)]
    public ACT_Color ACT_Color {
      get { return _ACT_Color.Entity; }
      set { Asociacion.Asignar(ref _ACT_Color, value, this, x => x.ACT_ActivoDescripcions, x => _IDColor = x?.ID ?? default(int)); }
    }

    [Association(Storage = "_ACT_Tamano", ThisKey = "IDTamano", OtherKey = "ID", IsForeignKey = true)]
    public ACT_Tamano ACT_Tamano {
      get { return _ACT_Tamano.Entity; }
      set { Asociacion.Asignar(ref _ACT_Tamano, value, this, x => x.ACT_ActivoDescripcions, x => _IDTamano = x?.ID ?? default(int)); }
    }
  }

  [Table(Name = "ACT_Activo_Recurso")]
  public partial class ACT_Activo_Recurso {
    int _IDActivo, _IDRecurso;
    EntityRef<ACT_Activo> _ACT_Activo;
    EntityRef<REC_Recurso> _REC_Recurso;

    [Column(Storage = "_IDRecurso", IsPrimaryKey = true)] public int IDRecurso { get { return _IDRecurso; } set { Asociacion.Clave(ref _IDRecurso, value, _REC_Recurso); } }
    [Column(Storage = "_IDActivo")] public int IDActivo { get { return _IDActivo; } set { Asociacion.Clave(ref _IDActivo, value, _ACT_Activo); } }

    [Association(Storage = "_ACT_Activo", ThisKey = "IDActivo", OtherKey = "ID", IsForeignKey = true)]
    public ACT_Activo ACT_Activo {
      get { return _ACT_Activo.Entity; }
      set { Asociacion.Asignar(ref _ACT_Activo, value, this, x => x.ACT_Activo_Recursos, x => _IDActivo = x?.ID ?? default(int)); }
    }

    [Association(Storage = "_REC_Recurso", ThisKey = "IDRecurso", OtherKey = "ID", IsForeignKey = true)]
    public REC_Recurso REC_Recurso {
      get { return _REC_Recurso.Entity; }
      set {
        REC_Recurso anterior = _REC_Recurso.Entity;
        if (anterior != value || !_REC_Recurso.HasLoadedOrAssignedValue) {
          if (anterior != null) {
            _REC_Recurso.Entity = null;
            anterior.ACT_Activo_Recurso = null;
          }
          _REC_Recurso.Entity = value;
          if (value != null)
            value.ACT_Activo_Recurso = this;
          _IDRecurso = value?.ID ?? default(int);
        }
      }
    }
  }

  [Table(Name = "ACT_Historico")]
  public partial class ACT_Historico {
    int _IDActivo;
    EntityRef<ACT_Activo> _ACT_Activo;

    [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)] public int ID { get; set; }
    [Column(Storage = "_IDActivo")] public int IDActivo { get { return _IDActivo; } set { Asociacion.Clave(ref _IDActivo, value, _ACT_Activo); } }
    [Column] public DateTime Fecha { get; set; }

    [Association(Storage = "_ACT_Activo", ThisKey = "IDActivo", OtherKey = "ID", IsForeignKey = true)]
    public ACT_Activo ACT_Activo {
      get { return _ACT_Activo.Entity; }
      set { Asociacion.Asignar(ref _ACT_Activo, value, this, x => x.ACT_Historicos, x => _IDActivo = x?.ID ?? default(int)); }
    }
  }

  [Table(Name = "REC_Recurso")]
  public partial class REC_Recurso {
    EntityRef<ACT_Activo_Recurso> _ACT_Activo_Recurso;

    [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)] public int ID { get; set; }
    [Column] public string NSerie { get; set; }
    [Column] public string Texto { get; set; }
    [Column] public int IDTipoRecurso { get; set; }

    [Association(Storage = "_ACT_Activo_Recurso", ThisKey = "ID", OtherKey = "IDRecurso", IsUnique = true, IsForeignKey = false)]
    public ACT_Activo_Recurso ACT_Activo_Recurso {
      get { return _ACT_Activo_Recurso.Entity; }
      set {
        ACT_Activo_Recurso anterior = _ACT_Activo_Recurso.Entity;
        if (anterior != value || !_ACT_Activo_Recurso.HasLoadedOrAssignedValue) {
          if (anterior != null) {
            _ACT_Activo_Recurso.Entity = null;
            anterior.REC_Recurso = null;
          }
          _ACT_Activo_Recurso.Entity = value;
          if (value != null)
            value.REC_Recurso = this;
        }
      }
    }
  }

  [Table(Name = "ACT_Tipo")]
  public partial class ACT_Tipo {
    int _IDCategoria;
    EntityRef<ACT_Categoria> _ACT_Categoria;
    EntitySet<ACT_Activo> _ACT_Activos;

    public ACT_Tipo() { _ACT_Activos = new EntitySet<ACT_Activo>(x => x.ACT_Tipo = this, x => x.ACT_Tipo = null); }

    [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)] public int ID { get; set; }
    [Column] public string Nombre { get; set; }
    [Column] public string Descripcion { get; set; }
    [Column(Storage = "_IDCategoria")] public int IDCategoria { get { return _IDCategoria; } set { Asociacion.Clave(ref _IDCategoria, value, _ACT_Categoria); } }
    [Column] public bool EsPadre { get; set; }
    [Column] public int? CentroId { get; set; }

    [Association(Storage = "_ACT_Categoria", ThisKey = "IDCategoria", OtherKey = "ID", IsForeignKey = true)]
    public ACT_Categoria ACT_Categoria {
      get { return _ACT_Categoria.Entity; }
      set { Asociacion.Asignar(ref _ACT_Categoria, value, this, null, x => _IDCategoria = x?.ID ?? default(int)); }
    }

    [Association(Storage = "_ACT_Activos", ThisKey = "ID", OtherKey = "IDTipo")]
    public EntitySet<ACT_Activo> ACT_Activos { get { return _ACT_Activos; } set { _ACT_Activos.Assign(value); } }
  }

  [Table(Name = "ACT_Tamano")]
  public partial class ACT_Tamano {
    EntitySet<ACT_ActivoDescripcion> _ACT_ActivoDescripcions;

    public ACT_Tamano() { _ACT_ActivoDescripcions = new EntitySet<ACT_ActivoDescripcion>(x => x.ACT_Tamano = this, x => x.ACT_Tamano = null); }

    [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)] public int ID { get; set; }
    [Column] public string Texto { get; set; }
    [Column] public string Descripcion { get; set; }

    [Association(Storage = "_ACT_ActivoDescripcions", ThisKey = "ID", OtherKey = "IDTamano")]
    public EntitySet<ACT_ActivoDescripcion> ACT_ActivoDescripcions { get { return _ACT_ActivoDescripcions; } set { _ACT_ActivoDescripcions.Assign(value); } }
  }

  [Table(Name = "ACT_Color")]
  public partial class ACT_Color {
    EntitySet<ACT_ActivoDescripcion> _ACT_ActivoDescripcions;

    public ACT_Color() { _ACT_ActivoDescripcions = new EntitySet<ACT_ActivoDescripcion>(x => x.ACT_Color = this, x => x.ACT_Color = null); }

    [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)] public int ID { get; set; }
    [Column] public string Texto { get; set; }
    [Column] public string Descripcion { get; set; }

    [Association(Storage = "_ACT_ActivoDescripcions", ThisKey = "ID", OtherKey = "IDColor")]
    public EntitySet<ACT_ActivoDescripcion> ACT_ActivoDescripcions { get { return _ACT_ActivoDescripcions; } set { _ACT_ActivoDescripcions.Assign(value); } }
  }

  [Table(Name = "ACT_Categoria")]
  public partial class ACT_Categoria {
    [Column(IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.OnInsert)] public int ID { get; set; }
    [Column] public string Nombre { get; set; }
  }

  [Table(Name = "ACT_Perfil")]
  public partial class ACT_Perfil {
    [Column(IsPrimaryKey = true)] public int ID { get; set; }
    [Column] public string Nombre { get; set; }
  }

  [Table(Name = "VACT_BienesAgrupados")]
  public partial class VACT_BienesAgrupados {
    [Column] public int IDTipo { get; set; }
    [Column] public string Tipo { get; set; }
    [Column] public int IDColor { get; set; }
    [Column] public string Color { get; set; }
    [Column] public int IDTamano { get; set; }
    [Column] public string Tamano { get; set; }
    [Column] public int? Cantidad { get; set; }
  }

  [Table(Name = "VACT_Bienes")]
  public partial class VACT_Bienes {
    [Column] public int ID { get; set; }
    [Column] public string Descripcion { get; set; }
    [Column] public DateTime Fecha { get; set; }
    [Column] public int IDTipo { get; set; }
    [Column] public string Tipo { get; set; }
    [Column] public int IDColor { get; set; }
    [Column] public string Color { get; set; }
    [Column] public int IDTamano { get; set; }
    [Column] public string Tamano { get; set; }
    [Column] public DateTime? FechaEnAlarma { get; set; }
    [Column] public int? IDRecurso { get; set; }
    [Column] public string Tag { get; set; }
  }
}
