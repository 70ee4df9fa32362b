-- The EIS store, created at start when missing.
CREATE TABLE IF NOT EXISTS tbl_Domain (
    identifier text PRIMARY KEY,
    version text NOT NULL,
    description text NOT NULL
);
CREATE TABLE IF NOT EXISTS tbl_EntityTypeClassifier (
    identifier text PRIMARY KEY,
    description text
);
CREATE TABLE IF NOT EXISTS tbl_EntityType (
    identifier text PRIMARY KEY,
    classifier text NOT NULL REFERENCES tbl_EntityTypeClassifier,
    description text
);
CREATE TABLE IF NOT EXISTS tbl_EntityTypeDomain (
    entityType text REFERENCES tbl_EntityType,
    domain text REFERENCES tbl_Domain,
    PRIMARY KEY (entityType, domain)
);
CREATE TABLE IF NOT EXISTS tbl_Trait (
    identifier text PRIMARY KEY,
    dataType text NOT NULL,
    description text
);
CREATE TABLE IF NOT EXISTS tbl_TraitAssignment (
    trait text REFERENCES tbl_Trait,
    entityType text,
    domain text,
    mandatory boolean NOT NULL,
    PRIMARY KEY (trait, entityType, domain),
    FOREIGN KEY (entityType, domain) REFERENCES tbl_EntityTypeDomain
);
CREATE TABLE IF NOT EXISTS tbl_Entity (
    id serial PRIMARY KEY,
    domain text NOT NULL,
    entityType text NOT NULL,
    identifier text NOT NULL,
    active boolean NOT NULL,
    UNIQUE (domain, entityType, identifier)
);
CREATE TABLE IF NOT EXISTS tbl_TraitValue (
    entity int REFERENCES tbl_Entity ON DELETE CASCADE,
    trait text REFERENCES tbl_Trait,
    value text NOT NULL,
    PRIMARY KEY (entity, trait)
);
-- A merge links the target (entity1) with the deprecated entity (entity2).
CREATE TABLE IF NOT EXISTS tbl_Link (
    entity1 int REFERENCES tbl_Entity ON DELETE CASCADE,
    entity2 int REFERENCES tbl_Entity ON DELETE CASCADE,
    merged boolean NOT NULL,
    PRIMARY KEY (entity1, entity2)
);
CREATE TABLE IF NOT EXISTS tbl_MatchFunction (
    name text PRIMARY KEY
);
CREATE TABLE IF NOT EXISTS tbl_LinkTrait (
    id serial PRIMARY KEY,
    entityType text NOT NULL REFERENCES tbl_EntityType,
    trait text NOT NULL REFERENCES tbl_Trait,
    functionName text NOT NULL REFERENCES tbl_MatchFunction
);
CREATE TABLE IF NOT EXISTS tbl_Subscription (
    id serial PRIMARY KEY,
    endpointAddress text NOT NULL,
    domain text,
    entityType text,
    entity text
);
CREATE TABLE IF NOT EXISTS tbl_PersistedMessages (
    messageId serial PRIMARY KEY,
    clientEndpoint text NOT NULL,
    message text NOT NULL,
    created timestamp NOT NULL DEFAULT now()
);
