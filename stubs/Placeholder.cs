// Keeps the stand-in project non-empty until the stand-ins arrive; see README.md.
