-- Esquema de la base INVENTARIO (PostgreSQL)
CREATE TABLE usuario (idusuario smallserial PRIMARY KEY, login text UNIQUE, clave text, nombre text);
CREATE TABLE grupocaltavan (idgrupo serial PRIMARY KEY, descripcion text);
CREATE TABLE grupocaltavanusuario (idgrupo int REFERENCES grupocaltavan, idusuario smallint REFERENCES usuario);
CREATE TABLE grupocaltavanpagina (idgrupo int REFERENCES grupocaltavan, pagina text);

CREATE TABLE fondodocumental (idfondodoc serial PRIMARY KEY, descripcion text);
CREATE TABLE seccion (idseccion serial PRIMARY KEY, descripcion text);
CREATE TABLE serie (idserie serial PRIMARY KEY, descripcion text);
CREATE TABLE subserie (idsubserie serial PRIMARY KEY, idserie int REFERENCES serie, descripcion text);
CREATE TABLE inventariocabecera (idunidad serial PRIMARY KEY, numerouc text UNIQUE, idfondodoc int REFERENCES fondodocumental,
  idseccion int REFERENCES seccion, idserie int REFERENCES serie, idsubserie int REFERENCES subserie);
CREATE TABLE inventariocontenido (idunidad int REFERENCES inventariocabecera, item int, descripcion text);

CREATE TABLE tipomovimiento (idtipomovimiento serial PRIMARY KEY, descripcion text);
CREATE TABLE movimientocabecera (idmovimiento serial PRIMARY KEY, idtipomovimiento int REFERENCES tipomovimiento, fecha date);
CREATE TABLE movimientodetalle (idmovimiento int REFERENCES movimientocabecera, idunidad int REFERENCES inventariocabecera);

CREATE VIEW vistacabecerainventario AS
SELECT c.idunidad AS "IdUnidad", c.numerouc AS "NumeroUC", f.descripcion AS "FondoDocumental", s.descripcion AS "Seccion",
  r.descripcion AS "Serie", b.descripcion AS "SubSerie", c.idfondodoc, c.idseccion, c.idserie, c.idsubserie
FROM inventariocabecera c
  JOIN fondodocumental f ON f.idfondodoc = c.idfondodoc JOIN seccion s ON s.idseccion = c.idseccion
  JOIN serie r ON r.idserie = c.idserie LEFT JOIN subserie b ON b.idsubserie = c.idsubserie;
