-- The tables and views of the host database that this module reads, with the rows it takes for
-- granted. Run on a new database file by the BD context when the file does not exist yet.
CREATE TABLE ACT_Categoria (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100) NOT NULL);
CREATE TABLE ACT_Perfil (ID INTEGER PRIMARY KEY, Nombre NVARCHAR(100) NOT NULL);
CREATE TABLE ACT_Tipo (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100) NOT NULL, Descripcion NVARCHAR(500),
  IDCategoria INT NOT NULL REFERENCES ACT_Categoria (ID), EsPadre BIT NOT NULL DEFAULT 0, CentroId INT);
CREATE TABLE ACT_Tamano (ID INTEGER PRIMARY KEY AUTOINCREMENT, Texto NVARCHAR(100) NOT NULL, Descripcion NVARCHAR(500));
CREATE TABLE ACT_Color (ID INTEGER PRIMARY KEY AUTOINCREMENT, Texto NVARCHAR(100) NOT NULL, Descripcion NVARCHAR(500));
CREATE TABLE ACT_Activo (ID INTEGER PRIMARY KEY AUTOINCREMENT, Fecha DATETIME NOT NULL, IDPerfil INT REFERENCES ACT_Perfil (ID),
  IDTipo INT NOT NULL REFERENCES ACT_Tipo (ID), IDUsuario INT NOT NULL, Descripcion NVARCHAR(500), FechaEnAlarma DATETIME);
CREATE TABLE ACT_ActivoDescripcion (IDActivo INT PRIMARY KEY REFERENCES ACT_Activo (ID) ON DELETE CASCADE,
  IDColor INT NOT NULL REFERENCES ACT_Color (ID), IDTamano INT NOT NULL REFERENCES ACT_Tamano (ID));
CREATE TABLE ACT_Historico (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDActivo INT NOT NULL REFERENCES ACT_Activo (ID), Fecha DATETIME NOT NULL);
CREATE TABLE REC_Recurso (ID INTEGER PRIMARY KEY AUTOINCREMENT, NSerie NVARCHAR(100) NOT NULL, Texto NVARCHAR(200), IDTipoRecurso INT NOT NULL);
CREATE TABLE ACT_Activo_Recurso (IDRecurso INT PRIMARY KEY REFERENCES REC_Recurso (ID), IDActivo INT NOT NULL REFERENCES ACT_Activo (ID));

-- One row per type, colour and size, with the number of goods.
CREATE VIEW VACT_BienesAgrupados AS
SELECT t.ID AS IDTipo, t.Nombre AS Tipo, c.ID AS IDColor, c.Texto AS Color, m.ID AS IDTamano, m.Texto AS Tamano, COUNT(*) AS Cantidad
FROM ACT_Activo a
JOIN ACT_Tipo t ON t.ID = a.IDTipo
JOIN ACT_ActivoDescripcion d ON d.IDActivo = a.ID
JOIN ACT_Color c ON c.ID = d.IDColor
JOIN ACT_Tamano m ON m.ID = d.IDTamano
GROUP BY t.ID, t.Nombre, c.ID, c.Texto, m.ID, m.Texto;

-- One row per good, with its tag.
CREATE VIEW VACT_Bienes AS
SELECT a.ID, a.Descripcion, a.Fecha, t.ID AS IDTipo, t.Nombre AS Tipo, c.ID AS IDColor, c.Texto AS Color,
  m.ID AS IDTamano, m.Texto AS Tamano, a.FechaEnAlarma, r.ID AS IDRecurso, r.NSerie AS Tag
FROM ACT_Activo a
JOIN ACT_Tipo t ON t.ID = a.IDTipo
JOIN ACT_ActivoDescripcion d ON d.IDActivo = a.ID
JOIN ACT_Color c ON c.ID = d.IDColor
JOIN ACT_Tamano m ON m.ID = d.IDTamano
LEFT JOIN ACT_Activo_Recurso ar ON ar.IDActivo = a.ID
LEFT JOIN REC_Recurso r ON r.ID = ar.IDRecurso;

INSERT INTO ACT_Perfil (ID, Nombre) VALUES (-2, 'Perfil por defecto');
INSERT INTO ACT_Categoria (Nombre) VALUES ('Bienes');
